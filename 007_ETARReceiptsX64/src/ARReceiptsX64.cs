/*
 * Posts a customer receipt into the receivables tables and, on request, applies it to a sales
 * order, a named invoice or the debtor's oldest open debits. The public CreateReceipt overloads
 * fill in defaults and funnel into one of two private workers. Each worker opens every table
 * object on the one shared SqlInterface and looks up the company, debtor, branch and bank. It then
 * sets up calendar periods, takes a receipt number from a stored procedure, writes the receipt
 * records and runs the apply helpers. Helpers pass state through fields, not parameters: the table
 * objects' current records, sReceiptNumber, sReceiptTranNumber, bApplyToMany, dcSurchargeAmount
 * and FOUND. Most methods return an empty string on success and an error message otherwise.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;
using SYCLDMOD;
using MireFen;

namespace ETARReceiptsX64
{
    /// <summary>
    /// Each worker call re-creates the table objects and resets the per-call fields. Two calls
    /// running at once on one instance would therefore overwrite each other's records and receipt
    /// numbers.
    /// </summary>
    public class ARReceiptsX64
    {
        /// <summary>
        /// Tax and discount engine for the credit card surcharge invoice. createCreditCardSurcharge
        /// creates a new one on each call from the shared connection string, and
        /// PriceDiscTaxCloseConnection closes its connection.
        /// </summary>
        internal MireFen.clsDiscountTax PriceDiscTaxAPI;
        /// <summary>
        /// Shared out-flag of every Find call. Each check reads it straight after the Find that set
        /// it, so a Find slipped in between would change what a later check sees.
        /// </summary>
        public bool FOUND;
        /// <summary>
        /// Index selectors passed as the third argument to Find; which key each one means is
        /// decided by the table class.
        /// </summary>
        public const int INDEX_RECNUM = 0;
        /// <summary>
        /// INDEX_11 also serves as the EDIT_STATUS value written on new and changed records;
        /// elsewhere the same field is set from the literal 11.
        /// </summary>
        public const int INDEX_0 = 0, INDEX_1 = 1, INDEX_2 = 2, INDEX_3 = 3, INDEX_4 = 4, INDEX_5 = 5, INDEX_6 = 6, INDEX_7 = 7, INDEX_8 = 8, INDEX_9 = 9, INDEX_10 = 10, INDEX_11 = 11, INDEX_12 = 12, INDEX_13 = 13, INDEX_14 = 14, INDEX_15 = 15, INDEX_16 = 16;
        /// <summary>
        /// Comparison modes for Find. The oldest-debit walk passes GT to step past the last key
        /// it read.
        /// </summary>
        public const int NOTUSED = 0, EQ = 1, NE = 2, LT = 3, LE = 4, GT = 5, GE = 6;
        /// <summary>
        /// One object per table. Each holds a current record that the code fills with Clear and key
        /// fields, looks up with Find, refreshes with Reread, writes with Save and releases with
        /// Unlock. Later steps often read values that earlier steps left in these records.
        /// </summary>
        internal Apchqreg apchqreg;
        internal Ardepsit ardepsit;
        internal Ardissec ardissec;
        internal Arglint arglint;
        internal Armaster armaster;
        internal Arpaymnt arpaymnt;
        internal Artrans artrans;
        internal Ardetail ardetail;
        internal Arcrdmas arcrdmas;
        internal Arhishea arhishea;
        internal Arhisdet arhisdet;
        internal Cbhistry cbhistry;
        internal Sadepend sadepend;
        internal Soheader soheader;
        internal Sysbank sysbank;
        internal Sysbrnch sysbrnch;
        internal Syscont syscont;
        internal Sysvars sysvars;
        internal Sysdttax sysdttax;
        internal Systaxt systaxt;
        /// <summary>
        /// Used as the NAME on cheque register rows and the DESCRIPTION on bank history rows. When
        /// it is null or empty, "API Receipt" is written instead.
        /// </summary>
        public string ReceiptDescription { get; set; }
        /// <summary>
        /// Passed by ref into every table object, so all tables work over this one connection. The
        /// constructor opens it.
        /// </summary>
        public SqlInterface sqlinterface = new SqlInterface();
        /// <summary>
        /// One command object reused by both number-sequence procedures. Its parameters are cleared
        /// before each use.
        /// </summary>
        public SqlCommand dbCommandSqlStoredProcedure = new SqlCommand();
        /// <summary>
        /// The receipt number in use. The first worker sets it from the sequence; the bool overload
        /// of createCashReceipt sets it for the second worker. The surcharge, sales order and
        /// invoice helpers read it.
        /// </summary>
        internal string sReceiptNumber = String.Empty;
        /// <summary>
        /// Set by createSettlementDiscount and handed back to callers through
        /// sPassedSettlementNumber.
        /// </summary>
        internal string sSettlementNumber = String.Empty;
        /// <summary>
        /// Operator written into OPERATOR and CREATED_BY on transaction, surcharge and cheque
        /// register records.
        /// </summary>
        public string sPassedOperator = String.Empty;
        /// <summary>
        /// In apply-to-many mode this holds the caller's existing receipt number. createArtrans,
        /// createArglint and createCbhistry then find the record under this number and add to it,
        /// instead of creating a new one.
        /// </summary>
        internal string sReceiptTranNumber = String.Empty;
        /// <summary>
        /// Operator stored on deposit rows. When it is blank, createArDepsit falls back to the
        /// calendar module's logonUser.
        /// </summary>
        internal string sNexusUser = "SYS";
        /// <summary>
        /// Selects the accumulate-onto-an-existing-receipt path in the record helpers. The first
        /// worker always clears it; the second sets it when sReceiptNoToUpdate is not blank.
        /// </summary>
        internal bool bApplyToMany;
        /// <summary>
        /// Copied into sqlinterface by the constructor.
        /// </summary>
        internal int inDebug;

        /// <summary>
        /// Surcharge added to the receipt. createArtrans writes it as AMOUNT_PAID or FUTURE_APPLY
        /// on a new receipt, so that share already counts as applied. Example: 200.00 at 1.5 gives
        /// 3.00; the receipt becomes 203.00 with 3.00 paid, and 200.00 is left to apply to debits.
        /// </summary>
        internal decimal dcSurchargeAmount = 0.00M;
        /// <summary>
        /// Holds the surcharge invoice number. The CreateReceipt parameter of the same name hides
        /// this field inside those methods.
        /// </summary>
        internal string sInvoiceNumber = String.Empty;

        /// <summary>
        /// Sets the connection string on both the interface and its connection, then opens the
        /// connection once for all later calls. The debug level is copied across after the open.
        /// </summary>
        public ARReceiptsX64(string ConnectionString, int intInDebug)
        {
            this.inDebug = intInDebug;
            sqlinterface.sSqlConnectionString = ConnectionString;
            sqlinterface.dbConnection.ConnectionString = ConnectionString;
            sqlinterface.SQLOpenConnection();
            sqlinterface.inDebug = this.inDebug;
        }

        /// <summary>
        /// Every public CreateReceipt overload fills defaults and forwards: empty order and
        /// invoice, zero settlement, empty bank and card, the current time as logon date. The
        /// receipt date's time of day is dropped with .Date. All overloads without dcTotalPayment
        /// end in the first private worker.
        /// </summary>
        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, decimal dcAmount, bool bApplyToOldest)
        {
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, dcAmount, bApplyToOldest, System.DateTime.Now);
        }

        /// <summary>
        /// sNexusUser is set here, and the worker sets it again from the same operator.
        /// </summary>
        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, decimal dcAmount, bool bApplyToOldest, DateTime dtLogonDate)
        {
            sNexusUser = sOperator;
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, string.Empty, string.Empty, dcAmount, bApplyToOldest, dtLogonDate);
        }

        /// <summary>
        /// The ref parameter receives the new receipt number, but only when the whole call
        /// succeeds.
        /// </summary>
        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, decimal dcAmount, bool bApplyToOldest, ref string sPassedReceiptNumber, string sBank)
        {
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, dcAmount, bApplyToOldest, ref sPassedReceiptNumber, sBank, System.DateTime.Now);
        }

        /// <summary>
        /// Forwards with no order or invoice, zero settlement and no settlement dissection. The
        /// settlement number it receives is discarded.
        /// </summary>
        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, decimal dcAmount, bool bApplyToOldest, ref string sPassedReceiptNumber, string sBank, DateTime dtLogonDate)
        {
            string sPassedSettlementNumber = String.Empty;
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, string.Empty, string.Empty, dcAmount, 0.00M, string.Empty, bApplyToOldest, ref sPassedReceiptNumber, ref sPassedSettlementNumber, false, sBank, dtLogonDate);
        }

        /// <summary>
        /// Invoice and order overloads default bApplyToOldest to false. The amount then goes only
        /// to the order and invoice given.
        /// </summary>
        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount)
        {
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, System.DateTime.Now);
        }

        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, DateTime dtLogonDate)
        {
            sNexusUser = sOperator;
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, false, dtLogonDate);
        }

        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, bool bApplyToOldest)
        {
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, bApplyToOldest, System.DateTime.Now);
        }

        /// <summary>
        /// The receipt and settlement numbers come back through locals here and are not passed on
        /// to the caller.
        /// </summary>
        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, bool bApplyToOldest, DateTime dtLogonDate)
        {
            string sPassedReceiptNumber = String.Empty;
            string sPassedSettlementNumber = String.Empty;
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, 0.00M, string.Empty, bApplyToOldest, ref sPassedReceiptNumber, ref sPassedSettlementNumber, false, dtLogonDate);
        }

        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, bool bApplyToOldest, string sCreditCard, string sBank)
        {
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, bApplyToOldest, sCreditCard, sBank, System.DateTime.Now);
        }

        /// <summary>
        /// Passes the card code on so that the worker can validate it and add its surcharge.
        /// </summary>
        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, bool bApplyToOldest, string sCreditCard, string sBank, DateTime dtLogonDate)
        {
            string sPassedReceiptNumber = String.Empty;
            string sPassedSettlementNumber = String.Empty;
            decimal dcSettlement = 0.00M;
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcSettlement, string.Empty, bApplyToOldest, ref sPassedReceiptNumber, ref sPassedSettlementNumber, false, sBank, sCreditCard, dtLogonDate);
        }

        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, decimal dcSettlement, string sSettlementDissection, bool bApplyToOldest, ref string sPassedReceiptNumber, ref string sPassedSettlementNumber, bool bAdjustTax)
        {
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcSettlement, sSettlementDissection, bApplyToOldest, ref sPassedReceiptNumber, ref sPassedSettlementNumber, bAdjustTax, System.DateTime.Now);
        }

        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, decimal dcSettlement, string sSettlementDissection, bool bApplyToOldest, ref string sPassedReceiptNumber, ref string sPassedSettlementNumber, bool bAdjustTax, DateTime dtLogonDate)
        {
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcSettlement, sSettlementDissection, bApplyToOldest, ref sPassedReceiptNumber, ref sPassedSettlementNumber, bAdjustTax, String.Empty, dtLogonDate);
        }

        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, decimal dcSettlement, string sSettlementDissection, bool bApplyToOldest, ref string sPassedReceiptNumber, ref string sPassedSettlementNumber, bool bAdjustTax, string sBank)
        {
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcSettlement, sSettlementDissection, bApplyToOldest, ref sPassedReceiptNumber, ref sPassedSettlementNumber, bAdjustTax, sBank, System.DateTime.Now);
        }

        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, decimal dcSettlement, string sSettlementDissection, bool bApplyToOldest, ref string sPassedReceiptNumber, ref string sPassedSettlementNumber, bool bAdjustTax, string sBank, DateTime dtLogonDate)
        {
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcSettlement, sSettlementDissection, bApplyToOldest, ref sPassedReceiptNumber, ref sPassedSettlementNumber, bAdjustTax, sBank, string.Empty, dtLogonDate);
        }

        /// <summary>
        /// Same as the bank-only overload, with a card code added for surcharge and payment type
        /// selection.
        /// </summary>
        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, decimal dcAmount, bool bApplyToOldest, ref string sPassedReceiptNumber, string sBank, string sCreditCard)
        {
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, dcAmount, bApplyToOldest, ref sPassedReceiptNumber, sBank,  sCreditCard, System.DateTime.Now);
        }

        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, decimal dcAmount, bool bApplyToOldest, ref string sPassedReceiptNumber, string sBank, string sCreditCard, DateTime dtLogonDate)
        {
            string sPassedSettlementNumber = String.Empty;
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, string.Empty, string.Empty, dcAmount, 0.00M, string.Empty, bApplyToOldest, ref sPassedReceiptNumber, ref sPassedSettlementNumber, false, sBank, sCreditCard, dtLogonDate);
        }

        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, decimal dcSettlement, string sSettlementDissection, bool bApplyToOldest, ref string sPassedReceiptNumber, ref string sPassedSettlementNumber, bool bAdjustTax, string sBank, string sCreditCard)
        {
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcSettlement, sSettlementDissection, bApplyToOldest, ref sPassedReceiptNumber, ref sPassedSettlementNumber, bAdjustTax, sBank, sCreditCard, System.DateTime.Now);
        }

        /// <summary>
        /// Builds a new calendar object for the receipt date and marks it as not passed in. The
        /// worker then runs calendar set-up itself and later deletes the delay records and re-ages.
        /// </summary>
        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, decimal dcSettlement, string sSettlementDissection, bool bApplyToOldest, ref string sPassedReceiptNumber, ref string sPassedSettlementNumber, bool bAdjustTax, string sBank, string sCreditCard, DateTime dtLogonDate)
        {
            SYCLDMOD.SYCLDMOD sysCalendarModule = new SYCLDMOD.SYCLDMOD(sOperator, dtTmeReceiptDate.Date);
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcSettlement, sSettlementDissection, bApplyToOldest, ref sPassedReceiptNumber, ref sPassedSettlementNumber, bAdjustTax, sBank, sCreditCard, false, ref sysCalendarModule, dtLogonDate);
        }

        /// <summary>
        /// The caller's calendar object goes through the null check in the next overload.
        /// </summary>
        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, decimal dcSettlement, string sSettlementDissection, bool bApplyToOldest, ref string sPassedReceiptNumber, ref string sPassedSettlementNumber, bool bAdjustTax, string sBank, string sCreditCard, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcSettlement, sSettlementDissection, bApplyToOldest, ref sPassedReceiptNumber, ref sPassedSettlementNumber, bAdjustTax, sBank, sCreditCard, ref sysCalendarModule, System.DateTime.Now);
        }

        /// <summary>
        /// A null calendar is replaced by a new one, and the ref hands that new object back to the
        /// caller. Only a non-null calendar counts as passed in. With a passed calendar the worker
        /// skips initialisation and the final delete-and-reage, leaving both to the caller.
        /// </summary>
        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, decimal dcSettlement, string sSettlementDissection, bool bApplyToOldest, ref string sPassedReceiptNumber, ref string sPassedSettlementNumber, bool bAdjustTax, string sBank, string sCreditCard, ref SYCLDMOD.SYCLDMOD sysCalendarModule, DateTime dtLogonDate)
        {
            string sReturn = String.Empty;
            if (sysCalendarModule == null)
            {
                sysCalendarModule = new SYCLDMOD.SYCLDMOD(sOperator, dtTmeReceiptDate.Date);
                sReturn = this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcSettlement, sSettlementDissection, bApplyToOldest, ref sPassedReceiptNumber, ref sPassedSettlementNumber, bAdjustTax, sBank, sCreditCard, false, ref sysCalendarModule, dtLogonDate);
            }
            else
            {
                sReturn = this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcSettlement, sSettlementDissection, bApplyToOldest, ref sPassedReceiptNumber, ref sPassedSettlementNumber, bAdjustTax, sBank, sCreditCard, true, ref sysCalendarModule, dtLogonDate);
            }
            return sReturn;
        }

        /// <summary>
        /// Main receipt worker. In order it opens tables, finds the company, debtor, branch and
        /// bank, and sets up calendar periods. It then takes a receipt number and validates the
        /// card and adds any surcharge. Last come the receipt records, any settlement discount, and
        /// applying to the order, invoice and oldest debits. Any failure returns its message at
        /// once.
        /// </summary>
        private string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, decimal dcSettlement, string sSettlementDissection, bool bApplyToOldest, ref string sPassedReceiptNumber, ref string sPassedSettlementNumber, bool bAdjustTax, string sBank, string sCreditCard, bool bCalendarModulePassed, ref SYCLDMOD.SYCLDMOD sysCalendarModule, DateTime dtLogonDate)
        {
            // These fields outlive a call on the instance, so they are reset before anything reads
            // them.
            bApplyToMany = false;
            this.dcSurchargeAmount = 0.00M;
            sPassedOperator = sOperator;
            sNexusUser = sOperator;
            // A zero amount returns success before any table is opened. The ref numbers keep
            // whatever the caller passed in.
            if (dcAmount == 0.00M)
            {
                return string.Empty;
            }
            dtTmeReceiptDate = dtTmeReceiptDate.Date;
            // Table objects are rebuilt and opened on every call. If any open throws, a generic
            // message is returned and no detail is given.
            try
            {
                this.apchqreg = new Apchqreg(ref this.sqlinterface);
                this.apchqreg.Open();
                this.ardepsit = new Ardepsit(ref this.sqlinterface);
                this.ardepsit.Open();
                this.ardissec = new Ardissec(ref this.sqlinterface);
                this.ardissec.Open();
                this.arglint = new Arglint(ref this.sqlinterface);
                this.arglint.Open();
                this.armaster = new Armaster(ref this.sqlinterface);
                this.armaster.Open();
                this.arpaymnt = new Arpaymnt(ref this.sqlinterface);
                this.arpaymnt.Open();
                this.artrans = new Artrans(ref this.sqlinterface);
                this.artrans.Open();
                this.ardetail = new Ardetail(ref this.sqlinterface);
                this.ardetail.Open();
                this.arcrdmas = new Arcrdmas(ref this.sqlinterface);
                this.arcrdmas.Open();
                this.arhishea = new Arhishea(ref this.sqlinterface);
                this.arhishea.Open();
                this.arhisdet = new Arhisdet(ref this.sqlinterface);
                this.arhisdet.Open();
                this.cbhistry = new Cbhistry(ref this.sqlinterface);
                this.cbhistry.Open();
                this.sadepend = new Sadepend(ref this.sqlinterface);
                this.sadepend.Open();
                this.soheader = new Soheader(ref this.sqlinterface);
                this.soheader.Open();
                this.sysbank = new Sysbank(ref this.sqlinterface);
                this.sysbank.Open();
                this.sysbrnch = new Sysbrnch(ref this.sqlinterface);
                this.sysbrnch.Open();
                this.syscont = new Syscont(ref this.sqlinterface);
                this.syscont.Open();
                this.sysvars = new Sysvars(ref this.sqlinterface);
                this.sysvars.Open();
                this.sysdttax = new Sysdttax(ref this.sqlinterface);
                this.sysdttax.Open();
                this.systaxt = new Systaxt(ref this.sqlinterface);
                this.systaxt.Open();
            }
            catch
            {
                return "Cannot Open Nexus Tables";
            }
            // With a cleared key, a greater-than search on index 0 lands on the first company
            // control record. Its settings (installed modules, numbering mode, periods, country)
            // drive the rest of the call.
            this.syscont.Clear();
            this.syscont.Find(ref FOUND, GT, INDEX_0);
            if (FOUND == false)
            {
                return "Cannot find company details";
            }
            // The debtor is matched exactly on its CODE through index 1. This armaster record
            // stays current and later steps read BRANCH, CENTRAL_DEBTOR and the balances from it.
            this.armaster.Clear();
            this.armaster.CODE = sDebtor;
            this.armaster.Find(ref FOUND, EQ, INDEX_1);
            if (FOUND == false)
            {
                return "Cannot find receipt debtor";
            }
            // The debtor's branch is needed for the last-resort default bank below.
            this.sysbrnch.Clear();
            this.sysbrnch.BRANCH = this.armaster.BRANCH;
            this.sysbrnch.Find(ref FOUND, EQ, INDEX_1);
            if (FOUND == false)
            {
                return "Cannot find debtors branch";
            }
            // Bank choice falls through three sources: the sBank argument, then the debtor's
            // DEFAULT_BANK, then the branch's DEFAULT_BANK. Only a failure at the branch level
            // aborts. Example: sBank names a missing bank and the debtor's default is blank, so
            // the branch default is used.
            this.sysbank.Clear();
            if (sBank.Trim().Equals(String.Empty) == false)
            {
                this.sysbank.BANK_CODE = sBank.TrimEnd(null);
                this.sysbank.Find(ref FOUND, EQ, INDEX_1);
            }
            // The debtor's default is tried only when it is not empty, so a blank default does not
            // trigger a lookup on an empty code.
            if (this.sysbank.Found() == false && this.armaster.DEFAULT_BANK.Equals(String.Empty) == false)
            {
                this.sysbank.Clear();
                this.sysbank.BANK_CODE = this.armaster.DEFAULT_BANK;
                this.sysbank.Find(ref FOUND, EQ, INDEX_1);
            }
            if (this.sysbank.Found() == false)
            {
                this.sysbank.Clear();
                this.sysbank.BANK_CODE = this.sysbrnch.DEFAULT_BANK;
                this.sysbank.Find(ref FOUND, EQ, INDEX_1);
                if (FOUND == false)
                {
                    return "Cannot find bank account";
                }
            }
            // With calendar periods in use and no calendar passed in, the module is initialised
            // and delay end-of-period records are created for CB and AR, or AR alone. Without
            // calendar periods the DR and CB dates are simply set to the receipt date.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                if (bCalendarModulePassed == false)
                {
                    sysCalendarModule.CLNDR_INITIALISE("ETARReceiptsX64", "", sysCalendarModule.GetDrModuleCode(), "");
                    // CB_INSTALL "Y" selects the two-module path. Any other value, including
                    // blank, takes the AR-only path.
                    if (this.syscont.CB_INSTALL.CompareTo("Y") == 0)
                    {
                        // CB and AR installed            
                        if (sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetCbModuleCodeNumber()) == false ||
                            sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetDrModuleCodeNumber()) == false)
                        {
                            return "SYCLDMOD Stored procedures for CB, AR not found. ";
                        }
                        // The delay-record error counters for both modules are zeroed before the
                        // retry loop starts.
                        sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetCbModuleCodeNumber()] = 0;
                        sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetDrModuleCodeNumber()] = 0;
                        // Each pass re-initialises the calendar variables and recomputes the
                        // dates, so a retry starts from a clean state. The loop leaves only by a
                        // break, when AR is in a future period or its record was created, or by
                        // returning an error.
                        while (true)
                        {
                            sysCalendarModule.CLNDR_INITIALISE_VARIABLES();
                            int iCbDrDateResult = sysCalendarModule.CLNDR_SET_CB_DR_DATE_PERIOD(true, true, dtTmeReceiptDate.Date);
                            // A zero result, a negative result, or the calendar's error-date code
                            // all let the pass go on. Only other positive codes abort.
                            if (iCbDrDateResult > 0 && iCbDrDateResult != sysCalendarModule.GetCalendarErrorDateCode())
                            {
                                return "Cannot set CB, AR date and period. ";
                            }
                            int iCreateResult;
                            // When the CB date falls in a future period, the started year and
                            // period are stored instead of creating a CB delay record.
                            if (sysCalendarModule.CLNDR_CB_FUT == true)
                            {
                                sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetCbModuleCodeNumber());
                            }
                            else
                            {
                                // Create a delay end of period entry for the CB module.
                                iCreateResult = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetCbModuleCode(), sysCalendarModule.CLENDAR_CB_PERIOD, sysCalendarModule.CLENDAR_CB_FIN_YEAR);
                                if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iCreateResult) == true)
                                {
                                    return "Cannot set CB date and period. ";
                                }
                                // A CB record that was not created, with no fatal error, restarts
                                // the pass before anything is done for AR.
                                if (sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED() == false)
                                {
                                    continue;
                                }
                            }
                            // A future AR period needs no AR delay record, so the loop ends here.
                            if (sysCalendarModule.CLNDR_DR_FUT == true)
                            {
                                sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber());
                                break;
                            }
                            // Create a delay end of period entry for the AR module.
                            iCreateResult = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetDrModuleCode(), sysCalendarModule.CLENDAR_DR_PERIOD, sysCalendarModule.CLENDAR_DR_FIN_YEAR);
                            if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iCreateResult) == true)
                            {
                                sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                return "Cannot set AR date and period";
                            }
                            // Once the AR record exists, both module records are in place and
                            // set-up is complete.
                            if (sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED() == true)
                            {
                                break;
                            }
                            // Before another pass the records made in this pass are deleted,
                            // because the next pass creates them again.
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                        }
                    }
                    else
                    {
                        // Only AR installed            
                        if (sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetDrModuleCodeNumber()) == false)
                        {
                            return "SYCLDMOD Stored procedures for AR not found. ";
                        }
                        // AR-only set-up follows the same pattern as the two-module loop, with the
                        // per-module date call and one error counter.
                        sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetDrModuleCodeNumber()] = 0;
                        while (true)
                        {
                            sysCalendarModule.CLNDR_INITIALISE_VARIABLES();
                            // The AR module number and receipt date set the DR date and period.
                            // Result codes are treated the same way as in the two-module path.
                            int iMdDateResult = sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true, sysCalendarModule.GetDrModuleCodeNumber(), true, dtTmeReceiptDate.Date);
                            if (iMdDateResult > 0 && iMdDateResult != sysCalendarModule.GetCalendarErrorDateCode())
                            {
                                return "Cannot set AR date and period. ";
                            }
                            // A future AR period stores the started period and ends set-up, with
                            // no delay record made.
                            if (sysCalendarModule.CLNDR_DR_FUT == true)
                            {
                                sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber());
                                break;
                            }
                            // Create a delay end of period entry for the AR module.
                            int iCreateResult = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetDrModuleCode(), sysCalendarModule.CLENDAR_DR_PERIOD, sysCalendarModule.CLENDAR_DR_FIN_YEAR);
                            if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iCreateResult) == true)
                            {
                                sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                return "Cannot set AR date and period";
                            }
                            if (sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED() == true)
                            {
                                break;
                            }
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                        }
                    }
                }
            }
            else
            {
                // Without calendar periods, later steps still read these dates and the calendar's
                // DR period and year fields.
                sysCalendarModule.CLNDR_DR_DATE = dtTmeReceiptDate.Date;
                sysCalendarModule.CLNDR_CB_DATE = dtTmeReceiptDate.Date;
            }
            // SYSTEM_WIDE_NOS "N" takes a per-branch number, with the debtor's branch passed as
            // both branches. Any other value takes a system-wide number. An empty string means the
            // procedure failed.
            this.sReceiptNumber = this.GetOrderNumber(this.armaster.BRANCH, this.armaster.BRANCH, "RECEIPT", this.syscont.SYSTEM_WIDE_NOS);
            // Nothing has been posted yet, so only the delay records are deleted and no re-age
            // runs. This call deletes them even when the calendar was passed in.
            if (this.sReceiptNumber == string.Empty)
            {
                this.DeleteEopRecords(ref sysCalendarModule);
                return "Cannot get receipt number";
            }
            string sReturn = String.Empty;
            // A non-blank card other than CASH or CHEQUE must exist in the card master. CASH,
            // CHEQUE and a blank value skip the lookup and the surcharge.
            if (sCreditCard.Trim().Equals(String.Empty) == false &&
                sCreditCard.Equals("CASH") == false &&
                sCreditCard.Equals("CHEQUE") == false)
            {
                this.arcrdmas.Clear();
                this.arcrdmas.CARD_CODE = sCreditCard;
                this.arcrdmas.Find(ref FOUND, EQ, INDEX_1);
                if (FOUND == false)
                {
                    this.DeleteEopRecords(ref sysCalendarModule);
                    return "Not a valid credit card";
                }
                // A surcharge is raised only for a positive SURCHARGE rate on the card record
                // found just above.
                if (this.arcrdmas.SURCHARGE > 0.00M)
                {
                    this.dcSurchargeAmount = 0.00M;
                    // Unlike the other helpers, createCreditCardSurcharge reports success with the
                    // text "OK". Any other text is taken as an error message.
                    sReturn = this.createCreditCardSurcharge(dcAmount, this.arcrdmas.SURCHARGE, this.arcrdmas.SUR_DISSECTION, ref sysCalendarModule, dtLogonDate);
                    if (sReturn.Equals("OK") == false)
                    {
                        this.DeleteEopRecords(ref sysCalendarModule);
                        return "Error creating surcharge - " + sReturn;
                    }
                    // The receipt grows by the surcharge, so the later receipt records carry it.
                    // Example: 200.00 plus 3.00 gives 203.00.
                    dcAmount = dcAmount + dcSurchargeAmount;
                }
            }
            // From here on, each step's failure deletes the delay records and re-ages, but only
            // when the calendar was not passed in.
            sReturn = this.createCashReceipt(dtTmeReceiptDate.Date, sReference, dcAmount, sCreditCard, ref sysCalendarModule);
            if (sReturn != string.Empty)
            {
                this.DeleteEopRecordsAndReage(bCalendarModulePassed, ref sysCalendarModule);
                return sReturn;
            }
            // When there is no settlement, sReturn still holds the empty result of
            // createCashReceipt, so the check below passes.
            if (dcSettlement.Equals(0.00M) == false)
            {
                sReturn = this.createSettlementDiscount(dtTmeReceiptDate.Date, sReference, sSettlementDissection, dcSettlement, ref sysCalendarModule);
            }
            if (sReturn != string.Empty)
            {
                this.DeleteEopRecordsAndReage(bCalendarModulePassed, ref sysCalendarModule);
                return sReturn;
            }
            // Order, invoice and oldest-debit applying can all run in one call. Each receives the
            // same net amount, the receipt less its surcharge. Example: 203.00 - 3.00 applies
            // 200.00.
            if (sOrderNumber != string.Empty)
            {
                sReturn = this.applyToSalesOrder(sOrderNumber, dtTmeReceiptDate.Date, dcAmount - dcSurchargeAmount, ref sysCalendarModule);
            }
            if (sReturn != string.Empty)
            {
                this.DeleteEopRecordsAndReage(bCalendarModulePassed, ref sysCalendarModule);
                return sReturn;
            }
            // This is the sInvoiceNumber parameter, not the field that holds the surcharge invoice
            // number.
            if (sInvoiceNumber != string.Empty)
            {
                sReturn = this.applyToInvoice(sInvoiceNumber, dtTmeReceiptDate.Date, dcAmount - dcSurchargeAmount, ref sysCalendarModule, dtLogonDate);
            }
            if (sReturn != string.Empty)
            {
                this.DeleteEopRecordsAndReage(bCalendarModulePassed, ref sysCalendarModule);
                return sReturn;
            }
            if (bApplyToOldest == true)
            {
                // The oldest-debit walk gets the receipt number from the field set at the start of
                // this call.
                sReturn = this.applyReceiptToOldest(sReceiptNumber, dtTmeReceiptDate.Date, dcAmount - dcSurchargeAmount, ref sysCalendarModule, dtLogonDate);
            }
            if (sReturn != string.Empty)
            {
                this.DeleteEopRecordsAndReage(bCalendarModulePassed, ref sysCalendarModule);
                return sReturn;
            }
            // On success the delay records are cleaned up before the tables close. The helpers
            // above must already have left each record unlocked.
            this.DeleteEopRecordsAndReage(bCalendarModulePassed, ref sysCalendarModule);
            this.apchqreg.Close();
            this.ardepsit.Close();
            this.ardissec.Close();
            this.arglint.Close();
            this.armaster.Close();
            this.artrans.Close();
            this.ardetail.Close();
            this.arcrdmas.Close();
            this.arhisdet.Close();
            this.arhisdet.Close();
            this.cbhistry.Close();
            this.sadepend.Close(); 
            this.soheader.Close();
            this.sysbank.Close();
            this.sysbrnch.Close();
            this.syscont.Close();
            this.sysvars.Close();
            this.sysdttax.Close();
            this.systaxt.Close();

            // The ref outputs are filled only here, so any failure leaves the caller's values
            // unchanged.
            sPassedReceiptNumber = sReceiptNumber;
            sPassedSettlementNumber = this.sSettlementNumber;

            return string.Empty;
        }

        /// <summary>
        /// Closes the tax engine's connection only when one exists and is open. An exception while
        /// closing is swallowed, so cleanup never throws.
        /// </summary>
        internal void PriceDiscTaxCloseConnection()
        {
            if (this.PriceDiscTaxAPI != null)
            {
                if (this.PriceDiscTaxAPI.dbConnection.State == System.Data.ConnectionState.Open)
                {
                    try
                    {
                        this.PriceDiscTaxAPI.dbConnection.Close();
                    }
                    catch (Exception exc)
                    {
                        ;
                    }
                }
            }
        }

        /// <summary>
        /// Raises a separate invoice for the card surcharge. It is marked fully paid at once and
        /// linked to the receipt by a payment row. Along the way it posts the invoice header and
        /// line, GL line, dissection totals, tax postings and history. It then adds the surcharge
        /// to the debtor balance, which the receipt later takes off again.
        /// </summary>
        private string createCreditCardSurcharge(decimal dcReceiptAmount, decimal dcSurchargePercent, string sDissection, ref SYCLDMOD.SYCLDMOD sysCalendarModule, DateTime dtLogonDate)
        {
            // A new tax engine is opened for each surcharge on the interface's connection string,
            // and it is closed again before "OK" is returned.
            this.PriceDiscTaxAPI = new clsDiscountTax (sqlinterface.sSqlConnectionString);
            decimal LineTaxExceptNVatSales = 0.00m, LineTaxOnlyNVatSales = 0.00m, LinePriceIncTax = 0.00m, LineExTaxNet = 0.00m;
            // The percentage is applied to the receipt amount and rounded to cents, halves away
            // from zero. Example: 200.00 / 100 * 1.5 = 3.00; 250.10 at 1.5% gives 3.7515, which
            // rounds to 3.75.
            dcSurchargeAmount = Math.Round(dcReceiptAmount / 100 * dcSurchargePercent, 2, MidpointRounding.AwayFromZero);
            // The line's ex price is the surcharge divided by 1.1 and rounded to cents. Example:
            // 3.00 / 1.1 = 2.7272..., which becomes 2.73.
            decimal priceEx = Math.Round(dcSurchargeAmount / 1.1M, 2, MidpointRounding.AwayFromZero);
            int iReturnCode = 0;
            int iWarnings = 0;
            // The surcharge dissection must exist for the debtor's branch. Its code, description
            // and GL accounts feed the invoice line and the GL line below.
            this.ardissec.Clear();
            this.ardissec.BRANCH = this.armaster.BRANCH;
            this.ardissec.CODE = this.arcrdmas.SUR_DISSECTION;
            this.ardissec.Find(ref FOUND, EQ, INDEX_1);
            if (FOUND == false)
            {
                return "Surcharge dissection not found";
            }
            //DISCOUNTS AND TAX FUNCTIONALITY
            this.PriceDiscTaxAPI.ClearArmasterFieldsValue();
            // The tax engine loads the central debtor and starts a tax header for the debtor's
            // branch. The invoice below is raised against that central debtor.
            this.PriceDiscTaxAPI.GetArmaster(this.armaster.CENTRAL_DEBTOR.TrimEnd(null));
            this.PriceDiscTaxAPI.InitTaxHeaderData("C", this.armaster.BRANCH);
            // The invoice takes its own number from the "INVOICE" sequence, in the same numbering
            // mode as the receipt.
            this.sInvoiceNumber = this.GetOrderNumber(this.armaster.BRANCH, this.armaster.BRANCH, "INVOICE", this.syscont.SYSTEM_WIDE_NOS);
            if (this.sInvoiceNumber == string.Empty)
            {
                this.PriceDiscTaxCloseConnection();
                return "Cannot get invoice number";
            }
            // A cleared record with RECNUM 0 is filled as the new surcharge invoice header.
            this.artrans.Clear();
            this.artrans.RECNUM = 0;
            this.artrans.DEBTOR = this.armaster.CENTRAL_DEBTOR;
            this.artrans.CENTRAL_DEBTOR = this.armaster.CENTRAL_DEBTOR;
            this.artrans.BRANCH = this.armaster.BRANCH;
            this.artrans.SALES_BRANCH = this.armaster.BRANCH;
            this.artrans.CENTRAL_BRANCH = this.armaster.BRANCH;
            this.artrans.TRAN_NO = this.sInvoiceNumber;
            this.artrans.TYPE = "DI";
            this.artrans.CREATED_IN = "D";
            this.artrans.DEL_NAME = "CREDIT CARD SURCHARGE";
            // CUST_ORDER carries the receipt number, which ties the surcharge invoice to its
            // receipt.
            this.artrans.CUST_ORDER = this.sReceiptNumber;
            this.artrans.SALESMAN = this.armaster.SALESMAN;
            // With calendar periods the raise date is the calendar DR date. Without them it is
            // today's date, not the receipt date.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                this.artrans.DATE_RAISED = sysCalendarModule.CLNDR_DR_DATE.Value.Date;
            }
            else
            {
                this.artrans.DATE_RAISED = DateTime.Now.Date;
            }
            this.artrans.PERIOD_RAISED = sysCalendarModule.CLENDAR_DR_PERIOD;
            this.artrans.YEAR_RAISED = sysCalendarModule.CLENDAR_DR_FIN_YEAR;
            this.artrans.AGE = 0;
            // For a future AR period the invoice is aged -1 and moved to the next period. The
            // period wraps to 1 and the year steps on when it passes syscont.PERIODS. Example:
            // with 12 periods, period 12 of year 5 becomes period 1 of year 6.
            if (sysCalendarModule.CLNDR_DR_FUT == true)
            {
                this.artrans.AGE = -1;
                this.artrans.PERIOD_RAISED = this.artrans.PERIOD_RAISED + 1;
                if (this.artrans.PERIOD_RAISED > this.syscont.PERIODS)
                {
                    this.artrans.PERIOD_RAISED = 1;
                    this.artrans.YEAR_RAISED = this.artrans.YEAR_RAISED + 1;
                }
            }
            this.artrans.OPERATOR = sPassedOperator;
            this.artrans.CREATED_BY = sPassedOperator;
            this.artrans.EXCHANGE_CODE = "LOC";
            this.artrans.INVOICE_RATE = 1;
            this.artrans.EXPORT_DEBTOR = this.armaster.EXPORT_DEBTOR;
            // STATUS 5 meets the STATUS >= 5 test that the apply helpers require of a debit.
            this.artrans.STATUS = 5;
            this.artrans.ACTIVE = "Y";
            this.artrans.EDIT_STATUS = INDEX_11;
            // The tax header is written into artrans before the first save, and written again
            // after the totals are set below.
            this.PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", artrans, this.PriceDiscTaxAPI.ArtransTaxFields(artrans));
            // This first save creates the header, so the Reread further down works on a stored
            // record.
            this.artrans.Save();

            // Single line: quantity 1, the surcharge description and the surcharge dissection.
            this.ardetail.Clear();
            this.ardetail.BRANCH = this.artrans.BRANCH;
            this.ardetail.DEBTOR = this.artrans.DEBTOR;
            this.ardetail.TRAN_NO = this.sInvoiceNumber;
            this.ardetail.LINE_NO = 1;
            this.ardetail.DESCRIPTION = this.artrans.DEL_NAME;
            this.ardetail.QUANTITY = 1;
            this.ardetail.PRICE_CODE = this.artrans.PRICE_CODE;
            this.ardetail.DISSECTION = this.ardissec.CODE;
            this.ardetail.EDIT_STATUS = INDEX_11;
            // From the ex price the engine returns, by ref, the inclusive price, net ex-tax value
            // and two tax subtotals, and it fills its taxTab list.
            PriceDiscTaxAPI.InitTaxDetailData("C", "R", ardissec.CODE, 1, priceEx, 0.00M, ref LinePriceIncTax, ref LineExTaxNet, ref LineTaxExceptNVatSales, ref LineTaxOnlyNVatSales);

            // Rounding in the tax step can make the inclusive price differ from the surcharge by a
            // few cents. The loop moves tax amounts one cent at a time until they agree or no taxed entry remains. Worked
            // case: inclusive 3.01 against a surcharge of 3.00 gives adjust 0.01, so 0.01 comes
            // off the first taxed entry.
            decimal adjust = LinePriceIncTax - dcSurchargeAmount;
            while (adjust != 0)
            {
                bool bAdjusted = false;
                // Each pass moves one cent on each eligible entry in list order and stops as soon
                // as adjust reaches zero. Example: adjust 0.03 with two eligible entries takes
                // 0.01 from the first, then 0.01 from the second, then 0.01 from the first again.
                for (int i = 0; i < this.PriceDiscTaxAPI.taxTab.Count; i++)
                {
                    MireFen.IndividualTaxes taxtab = (MireFen.IndividualTaxes)this.PriceDiscTaxAPI.taxTab[i];
                    // Only entries with a positive tax code, no exemption and a positive amount
                    // take part. Exempt and zero entries are never changed.
                    if (taxtab.TAXCODE > 0 && taxtab.EXEMPTION == "" && taxtab.TAXAMOUNT > 0)
                    {
                        bAdjusted = true;
                        if (adjust > 0)
                        {
                            taxtab.TAXAMOUNT = taxtab.TAXAMOUNT - 0.01M;
                            adjust -= 0.01M;
                        }
                        else
                        {
                            taxtab.TAXAMOUNT = taxtab.TAXAMOUNT + 0.01M;
                            adjust += 0.01M;
                        }
                        if (adjust == 0)
                        {
                            break;
                        }
                    }
                }
                // With no eligible entry the loop ends with adjust still non-zero, and the line
                // total is forced below.
                if (bAdjusted == false)
                {
                    break;
                }
            }
            // Whatever the tax step produced, the line's inclusive total is set equal to the
            // surcharge charged.
            LinePriceIncTax = dcSurchargeAmount;

            // PRICE is the ex price, GROSS takes the engine's tax-only subtotal, and EXTENSION is
            // the surcharge.
            this.ardetail.PRICE = priceEx;
            this.ardetail.GROSS = LineTaxOnlyNVatSales;
            this.ardetail.EXTENSION = LinePriceIncTax;
            this.ardetail.EDIT_STATUS = INDEX_11;

            // The tax detail rows are written for this line. The passed flag is true when
            // syscont.COUNTRY equals "AUS", and the value passed is the gap between the two tax
            // subtotals.
            PriceDiscTaxAPI.WriteTaxDetailData_CL(artrans.TYPE, artrans.TRAN_NO, ardetail.LINE_NO, artrans.DATE_RAISED, (short)artrans.PERIOD_RAISED, (short)artrans.YEAR_RAISED, artrans.DEBTOR, artrans.EXCHANGE_CODE, artrans.INVOICE_RATE, artrans.BRANCH, "N", artrans.EXPORT_DEBTOR, ardetail.DISSECTION, 0.00M, "", "", LineTaxOnlyNVatSales - LineTaxExceptNVatSales, ardetail, PriceDiscTaxAPI.ArdetailTaxField(ardetail), sysdttax, (syscont.COUNTRY.Equals("AUS")));
            this.ardetail.Save();

            // The header is re-read after the line save and then given its totals. NETT equals the
            // surcharge.
            this.artrans.Reread();
            this.artrans.GROSS = LineTaxOnlyNVatSales;
            this.artrans.NETT = LinePriceIncTax;
            this.artrans.STATE_AMOUNT = this.artrans.NETT;
            // The whole NETT is booked as future-applied or paid, so the surcharge invoice is
            // never left outstanding for the apply helpers.
            if (sysCalendarModule.CLNDR_DR_FUT == true)
            {
                this.artrans.FUTURE_APPLY = this.artrans.NETT;
            }
            else
            {
                this.artrans.AMOUNT_PAID = this.artrans.NETT;
            }
            this.artrans.SA_ANAL_CRE = "Y";
            this.artrans.DETAIL_LINES = 1;
            this.PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", artrans, this.PriceDiscTaxAPI.ArtransTaxFields(artrans));
            // The header is saved as inactive, with ACTIVE "N", after being created as "Y".
            this.artrans.ACTIVE = "N";
            this.artrans.Save();
            this.artrans.Unlock();
            // With calendar periods, the calendar is told a DR document was created for this
            // debtor, type and number.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                sysCalendarModule.CLNDR_DOCUMENT_CREATED(sysCalendarModule.GetDrModuleCode(), artrans.DEBTOR, artrans.TYPE, artrans.TRAN_NO);
            }

            this.arglint.Clear();
            this.arglint.TRAN_NO = this.artrans.TRAN_NO;
            this.arglint.LINE_NO = 1;
            this.arglint.BRANCH = this.armaster.BRANCH;
            this.arglint.DEBTOR = this.armaster.CODE;
            this.arglint.DISSECTION = this.ardissec.CODE;
            this.arglint.DESCRIPTION = this.ardissec.DESCRIPTION;
            this.arglint.CREDIT_BRANCH = this.ardissec.CREDIT_BRANCH;
            this.arglint.CREDIT_ACCOUNT = this.ardissec.CREDIT_ACCOUNT;
            this.arglint.DEBIT_BRANCH = this.ardissec.DEBIT_BRANCH;
            this.arglint.DEBIT_ACCOUNT = this.ardissec.DEBIT_ACCOUNT;
            this.arglint.DATE = this.artrans.DATE_RAISED;
            this.arglint.TYPE = this.artrans.TYPE;
            // OS_AMOUNT and AMOUNT are the same because the invoice rate is 1.
            this.arglint.OS_AMOUNT = this.artrans.GROSS;
            this.arglint.AMOUNT = this.artrans.GROSS;
            this.arglint.EXCHANGE_RATE = 1;
            this.arglint.SOURCE = this.armaster.CODE;
            this.arglint.FUTURE_FLAG = (sysCalendarModule.CLNDR_DR_FUT ? "T" : "");
            this.arglint.EDIT_STATUS = INDEX_11;
            this.arglint.Save();

            // The dissection's sales totals grow by GROSS. The future total is used in a future
            // period, otherwise month-to-date and year-to-date.
            this.ardissec.Reread();
            if (sysCalendarModule.CLNDR_DR_FUT == true)
            {
                this.ardissec.FUTURE_SALES = this.ardissec.FUTURE_SALES + this.artrans.GROSS;
            }
            else
            {
                this.ardissec.MTD_SALES = this.ardissec.MTD_SALES + this.artrans.GROSS;
                this.ardissec.YTD_SALES = this.ardissec.YTD_SALES + this.artrans.GROSS;
            }
            this.ardissec.Save();
            this.ardissec.Unlock();

            // The payment row links the receipt number to the surcharge invoice, so the surcharge
            // counts as paid by this receipt.
            this.arpaymnt.Clear();
            this.arpaymnt.DEBTOR = this.armaster.CODE;
            this.arpaymnt.BRANCH = this.armaster.BRANCH;
            this.arpaymnt.TRAN_NO = this.sReceiptNumber;
            this.arpaymnt.TYPE = "DR";
            this.arpaymnt.INVOICE_NO = this.artrans.TRAN_NO;
            // With calendar periods, the paid date is the logon date, but never earlier than the
            // calendar DR date. Example: logon on the 3rd with a DR date of the 5th gives the 5th.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                this.arpaymnt.DATE_PAID = dtLogonDate.Date;
                if (this.arpaymnt.DATE_PAID.CompareTo(sysCalendarModule.CLNDR_DR_DATE.Value.Date) < 0)
                {
                    this.arpaymnt.DATE_PAID = sysCalendarModule.CLNDR_DR_DATE.Value.Date;
                }
                // The period and year for the paid date come back through iReturnCode and
                // iWarnings and are stored as PERIOD_PAID and YEAR_PAID.
                sysCalendarModule.CLNDR_GET_PERIOD_FOR_DATE(this.arpaymnt.DATE_PAID, ref iReturnCode, ref iWarnings);
                this.arpaymnt.PERIOD_PAID = iReturnCode;
                this.arpaymnt.YEAR_PAID = iWarnings;
                // SPARE_STR is padded to 90 characters and the logon date is added after it in the
                // current culture's short date format.
                this.arpaymnt.SPARE_STR = this.arpaymnt.SPARE_STR.PadRight(90) + dtLogonDate.ToShortDateString();
            }
            else
            {
                this.arpaymnt.DATE_PAID = this.artrans.DATE_RAISED;
                this.arpaymnt.PERIOD_PAID = this.syscont.DR_PERIOD;
                this.arpaymnt.YEAR_PAID = this.syscont.DR_FIN_YEAR;
            }
            this.arpaymnt.REFERENCE = "ETARRECEIPTS";
            // PAYMENT_TOTAL is the receipt amount plus the surcharge, which is the receipt total
            // once CreateReceipt adds the surcharge. Example: 200.00 + 3.00 = 203.00, with
            // INVOICE_TOTAL 3.00.
            this.arpaymnt.PAYMENT_TOTAL = dcReceiptAmount + this.artrans.NETT;
            this.arpaymnt.INVOICE_TOTAL = this.artrans.NETT;
            this.arpaymnt.INVOICE_RATE = 1;
            this.arpaymnt.PAYMENT_RATE = 1;
            this.arpaymnt.SALESMAN = this.artrans.SALESMAN;
            this.arpaymnt.COMMISSION = 0.00M;
            this.arpaymnt.EDIT_STATUS = INDEX_11;
            this.arpaymnt.Save();
            this.arpaymnt.Unlock();

            // These three read the artrans and ardetail records this method left current, so they
            // must run before those objects are reused.
            this.updateSalesTax(ref sysCalendarModule);
            this.updateHistoryHeader();
            this.updateHistoryDetail();

            // The surcharge raises the debtor's balance here. createArtrans later lowers it by the
            // full receipt, surcharge included, so it nets to the cash received.
            this.armaster.Reread();
            if (sysCalendarModule.CLNDR_DR_FUT == true)
            {
                this.armaster.FUTURE = this.armaster.FUTURE + this.artrans.NETT;
            }
            else
            {
                this.armaster.TOTAL_DUE = this.armaster.TOTAL_DUE + this.artrans.NETT;
                this.armaster.CURRENT = this.armaster.CURRENT + this.artrans.NETT;
            }
            this.armaster.Save();
            this.armaster.Unlock();

            // The tax engine's connection is released before success is reported.
            this.PriceDiscTaxCloseConnection();

            // "OK" is this method's success value, and CreateReceipt tests for it explicitly.
            return "OK";
        }

        /// <summary>
        /// Copies the current artrans header into a new sales history header. Every exception is
        /// swallowed, so a failed history write does not stop the surcharge from reporting "OK".
        /// </summary>
        private void updateHistoryHeader()
        {
            // Sign multiplier for the amount fields. Here it is 1, so amounts are copied
            // unchanged.
            int iSa = 1;
            try
            {
                this.arhishea.Clear();
                this.arhishea.BRANCH = this.artrans.BRANCH;
                this.arhishea.DEBTOR = this.artrans.DEBTOR;
                this.arhishea.CENTRAL_BRANCH = this.artrans.CENTRAL_BRANCH;
                this.arhishea.CENTRAL_DEBTOR = this.artrans.CENTRAL_DEBTOR;
                this.arhishea.TRAN_NO = this.artrans.TRAN_NO;
                this.arhishea.SALES_BRANCH = this.artrans.SALES_BRANCH;
                this.arhishea.DEL_NAME = this.artrans.DEL_NAME;
                this.arhishea.DEL_ADDRESS1 = this.artrans.DEL_ADDRESS1;
                this.arhishea.DEL_ADDRESS2 = this.artrans.DEL_ADDRESS2;
                this.arhishea.DEL_ADDRESS3 = this.artrans.DEL_ADDRESS3;
                this.arhishea.DEL_SUBURB = this.artrans.DEL_SUBURB;
                this.arhishea.DEL_POST_CODE = this.artrans.DEL_POST_CODE;
                this.arhishea.DEL_COUNTRY = this.artrans.DEL_COUNTRY;
                this.arhishea.DEL_INST1 = this.artrans.DEL_INST1;
                this.arhishea.DEL_INST2 = this.artrans.DEL_INST2;
                this.arhishea.DATE_RAISED = this.artrans.DATE_RAISED;
                this.arhishea.PERIOD_RAISED = this.artrans.PERIOD_RAISED;
                this.arhishea.YEAR_RAISED = this.artrans.YEAR_RAISED;
                this.arhishea.TYPE = this.artrans.TYPE;
                this.arhishea.CREATED_IN = this.artrans.CREATED_IN;
                this.arhishea.PROFESSIONAL = this.artrans.PROFESSIONAL;
                this.arhishea.CUST_ORDER = this.artrans.CUST_ORDER;
                this.arhishea.DEPARTMENT = this.artrans.DEPARTMENT;
                this.arhishea.SALESMAN = this.artrans.SALESMAN;
                this.arhishea.JOB_NO = this.artrans.JOB_NO;
                this.arhishea.COMMISSION = this.artrans.COMMISSION;
                this.arhishea.JOB_NO = this.artrans.JOB_NO;
                this.arhishea.EXCHANGE_CODE = this.artrans.EXCHANGE_CODE;
                this.arhishea.INVOICE_RATE = this.artrans.INVOICE_RATE;
                this.arhishea.PRICE_CODE = this.artrans.PRICE_CODE;
                this.arhishea.TRADING_TERMS = this.artrans.TRADING_TERMS;
                this.arhishea.EXPORT_DEBTOR = this.artrans.EXPORT_DEBTOR;
                this.arhishea.ADJ_NOTE = this.artrans.ADJ_NOTE;
                this.arhishea.INVOICE_RATE = this.artrans.INVOICE_RATE;
                this.arhishea.CARRIER_CODE = this.artrans.CARRIER_CODE;
                this.arhishea.WEIGHT = this.artrans.WEIGHT;
                this.arhishea.VOLUME = this.artrans.VOLUME;
                this.arhishea.CHARGE_TYPE = this.artrans.CHARGE_TYPE;
                this.arhishea.CHARGE_RATE = this.artrans.CHARGE_RATE;
                this.arhishea.CHARGE_THRU_INV = this.artrans.CHARGE_THRU_INV;
                this.arhishea.DELIVERY_RUN = this.artrans.DELIVERY_RUN;
                this.arhishea.DROP_SEQ = this.artrans.DROP_SEQ;
                this.arhishea.CALL_ID = this.artrans.CALL_ID;
                this.arhishea.COST = this.artrans.COST;
                this.arhishea.GROSS = this.artrans.GROSS * iSa;
                this.arhishea.DISCOUNT = this.artrans.DISCOUNT * iSa;
                this.arhishea.FREIGHT = this.artrans.FREIGHT * iSa;
                this.arhishea.FREIGHT_TAX = this.artrans.FREIGHT_TAX * iSa;
                this.arhishea.NETT = this.artrans.NETT * iSa;
                this.arhishea.TAX_AMOUNT1 = this.artrans.TAX_AMOUNT1 * iSa;
                this.arhishea.TAX_AMOUNT2 = this.artrans.TAX_AMOUNT2 * iSa;
                this.arhishea.TAX_AMOUNT3 = this.artrans.TAX_AMOUNT3 * iSa;
                this.arhishea.TAX_AMOUNT4 = this.artrans.TAX_AMOUNT4 * iSa;
                this.arhishea.TAX_AMOUNT5 = this.artrans.TAX_AMOUNT5 * iSa;
                this.arhishea.TAX_AMOUNT6 = this.artrans.TAX_AMOUNT6 * iSa;
                this.arhishea.TAX = this.artrans.TAX * iSa;
                this.arhishea.TAX_EXEMPTION1 = this.artrans.TAX_EXEMPTION1;
                this.arhishea.TAX_EXEMPTION2 = this.artrans.TAX_EXEMPTION2;
                this.arhishea.TAX_EXEMPTION3 = this.artrans.TAX_EXEMPTION3;
                this.arhishea.TAX_EXEMPTION4 = this.artrans.TAX_EXEMPTION4;
                this.arhishea.TAX_EXEMPTION5 = this.artrans.TAX_EXEMPTION5;
                this.arhishea.TAX_EXEMPTION6 = this.artrans.TAX_EXEMPTION6;
                this.arhishea.TAX_DEL_STATE = this.artrans.TAX_DEL_STATE;
                // Customer category is the one value taken from the debtor record rather than the
                // transaction.
                this.arhishea.CUST_CATEGORY = this.armaster.CUST_CATEGORY;
                this.arhishea.CON_NOTE_NO = this.artrans.CON_NOTE_NO;
                this.arhishea.SHIP_DETAILS = this.artrans.SHIP_DETAILS;
                this.arhishea.GROSS_WEIGHT = this.artrans.GROSS_WEIGHT;
                this.arhishea.NUM_OF_BOXES = this.artrans.NUM_OF_BOXES;
                this.arhishea.SPARE_NUM_1 = this.artrans.SPARE_NUM_1;
                this.arhishea.SPARE_NUM_2 = this.artrans.SPARE_NUM_2;
                this.arhishea.SPARE_NUM_3 = this.artrans.SPARE_NUM_3;
                this.arhishea.SPARE_NUM_4 = this.artrans.SPARE_NUM_4;
                this.arhishea.SPARE_NUM_5 = this.artrans.SPARE_NUM_5;
                this.arhishea.SPARE_NUM_6 = this.artrans.SPARE_NUM_6;
                this.arhishea.SPARE_DATE_1 = this.artrans.SPARE_DATE_1;
                this.arhishea.SPARE_STR = this.artrans.SPARE_STR;
                this.arhishea.OPERATOR = this.artrans.OPERATOR;
                this.arhishea.CREATED_BY = this.artrans.CREATED_BY;
                this.arhishea.CONTRACT_NUMBER = this.artrans.CONTRACT_NUMBER;
                this.arhishea.CREATED_BY = this.artrans.CREATED_BY;
                this.arhishea.DUE_DATE = this.artrans.DUE_DATE;
                // The literal 11 here matches the INDEX_11 value that other writes use.
                this.arhishea.EDIT_STATUS = 11;
                this.arhishea.Save();
            }
            catch (Exception exc)
            {
                ;
            }
        }

        /// <summary>
        /// Copies the current ardetail line into a new history detail record. With no try block, an
        /// exception here passes up through createCreditCardSurcharge and CreateReceipt to the
        /// caller.
        /// </summary>
        private void updateHistoryDetail()
        {
            int iSa = 1;
            this.arhisdet.Clear();
            this.arhisdet.TRAN_NO = this.ardetail.TRAN_NO;
            this.arhisdet.LINE_NO = this.ardetail.LINE_NO;
            this.arhisdet.L_TYPE = this.ardetail.L_TYPE;
            this.arhisdet.L_SRL = this.ardetail.L_SRL;
            this.arhisdet.L_PRINT = this.ardetail.L_PRINT;
            this.arhisdet.BRANCH = this.ardetail.BRANCH;
            this.arhisdet.SALES_BRANCH = this.ardetail.BRANCH;
            this.arhisdet.DEBTOR = this.ardetail.DEBTOR;
            this.arhisdet.DESCRIPTION = this.ardetail.DESCRIPTION;
            // Quantity and other measures are multiplied by iSa, which is 1 here.
            this.arhisdet.QUANTITY = this.ardetail.QUANTITY * iSa;
            this.arhisdet.DECIMAL_PLACES = this.ardetail.DECIMAL_PLACES;
            this.arhisdet.WEIGHT = this.ardetail.WEIGHT * iSa;
            this.arhisdet.VOLUME = this.ardetail.VOLUME * iSa;
            this.arhisdet.PRICE_CODE = this.ardetail.PRICE_CODE;
            this.arhisdet.PRICE = this.ardetail.PRICE;
            this.arhisdet.DISC_PERCENT = this.ardetail.DISC_PERCENT;
            this.arhisdet.BULK_DISC_PERC = this.ardetail.BULK_DISC_PERC;
            this.arhisdet.TAX = this.ardetail.TAX * iSa;
            this.arhisdet.DISCOUNT = this.ardetail.DISCOUNT * iSa;
            this.arhisdet.EXTENSION = this.ardetail.EXTENSION * iSa;
            this.arhisdet.WAREHOUSE = this.ardetail.WAREHOUSE;
            // The line's ITEM becomes the history STOCK_CODE. The product group is left empty and
            // the pricing unit is fixed at 1.
            this.arhisdet.STOCK_CODE = this.ardetail.ITEM;
            this.arhisdet.PRODUCT_GROUP = string.Empty;
            this.arhisdet.ORDER_NO = this.ardetail.ORDER_NO;
            this.arhisdet.BO_QTY = this.ardetail.BO_QTY * iSa;
            this.arhisdet.PRICING_UNIT = 1;
            this.arhisdet.DISSECTION = this.ardetail.DISSECTION;
            this.arhisdet.DISSECTION_COS = this.ardetail.DISSECTION_COS;
            this.arhisdet.SUPP_SA_EXTRA = this.ardetail.SUPP_SA_EXTRA;
            this.arhisdet.COST = this.ardetail.COST;
            this.arhisdet.COST_HEAD = this.artrans.COST_HEAD;
            if (this.ardetail.COST_HEAD.Equals(string.Empty))
            {
                this.arhisdet.COST_HEAD = this.ardetail.COST_HEAD;
            }
            this.arhisdet.MD_COMMISSION = this.ardetail.MD_COMMISSION;
            this.arhisdet.DATE_RAISED = this.artrans.DATE_RAISED;
            this.arhisdet.DELIVERY_DATE = this.ardetail.DELIVERY_DATE;
            this.arhisdet.PRICE_OVERRIDE = this.ardetail.PRICE_OVERRIDE;
            this.arhisdet.SPARE_NUM_1 = this.ardetail.SPARE_NUM_1;
            this.arhisdet.SPARE_NUM_2 = this.ardetail.SPARE_NUM_2;
            this.arhisdet.SPARE_NUM_3 = this.ardetail.SPARE_NUM_3;
            this.arhisdet.SPARE_NUM_4 = this.ardetail.SPARE_NUM_4;
            this.arhisdet.SPARE_NUM_5 = this.ardetail.SPARE_NUM_5;
            this.arhisdet.SPARE_NUM_6 = this.ardetail.SPARE_NUM_6;
            this.arhisdet.SPARE_DATE_1 = this.ardetail.SPARE_DATE_1;
            this.arhisdet.SPARE_STR = this.ardetail.SPARE_STR;
            this.arhisdet.EDIT_STATUS = 11;
            this.arhisdet.Save();
        }

        /// <summary>
        /// Converts the six header tax amounts to local currency by dividing by INVOICE_RATE and
        /// rounding each to cents. Any cents lost in rounding are spread back so the parts add up
        /// to the rounded total. Each amount is then posted. Every exception is swallowed.
        /// </summary>
        private void updateSalesTax(ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            int i;
            decimal[] dcaTaxAmounts = new decimal[6];        
            decimal dcTotalTaxAmounts = 0.0M;             
            decimal dcTaxAdjustment = 0.0M;               
            int iColumnOffSet;
                                                         
            // The six tax columns are read by position, starting from TAX_AMOUNT1's ordinal and
            // stepping 0 to 5.
            iColumnOffSet = artrans.Ordinal("TAX_AMOUNT1");          
            try
            {
                // The header is re-read so the tax fields are current, and it is unlocked at the
                // end of the try block.
                this.artrans.Reread();
                DecimalEx DecimalEx = new DecimalEx();
                for (i = 0; i < 6; i++)
                {
                    // The total is summed from raw amounts and converted once. Each part is
                    // converted and rounded on its own, so the two can differ by cents.
                    dcTotalTaxAmounts += System.Convert.ToDecimal(artrans[iColumnOffSet + i]);
                    dcaTaxAmounts[i] = DecimalEx.Round(System.Convert.ToDecimal(artrans[iColumnOffSet + i]) / artrans.INVOICE_RATE);
                    dcTaxAdjustment += dcaTaxAmounts[i];
                }
                // Example at rate 3 with two amounts of 1.00: each becomes 0.33, giving parts of
                // 0.66, while the total 2.00 / 3 rounds to 0.67. The 0.01 gap goes onto the first
                // non-zero part. At rate 1 the gap is zero.
                dcTaxAdjustment = DecimalEx.Round(dcTotalTaxAmounts / artrans.INVOICE_RATE) - dcTaxAdjustment;
                // A positive gap is handed out one cent at a time to the non-zero parts in order,
                // cycling until it is used up.
                while (dcTaxAdjustment > 0)
                {
                    for (i = 0; i < 6; i++)
                    {
                        if (dcTaxAdjustment.Equals(0.0M) == false)
                        {
                            if (dcaTaxAmounts[i].Equals(0.0M) == false)
                            {
                                if (dcTaxAdjustment > 0)
                                {
                                    dcaTaxAmounts[i] = dcaTaxAmounts[i] + 0.01M;
                                    dcTaxAdjustment = dcTaxAdjustment - 0.01M;
                                }
                                else
                                {
                                    dcaTaxAmounts[i] = dcaTaxAmounts[i] - 0.01M;
                                    dcTaxAdjustment = dcTaxAdjustment + 0.01M;
                                }
                            }
                        }
                    }
                }
                decimal dcStdTaxDissLocTotl = 0.0M;
                decimal dcStdTaxDissOsTotl = 0.0M;
                // Each non-zero local amount is posted by updateEachSalesTax. That method either
                // posts a line for its own tax dissection or adds to the two running totals for
                // the general "**TAX" dissection.
                for (i = 0; i < 6; i++)
                {
                    if (dcaTaxAmounts[i].Equals(0.0M) == false)
                    {
                        updateEachSalesTax(i, dcaTaxAmounts[i], ref dcStdTaxDissLocTotl, ref dcStdTaxDissOsTotl, ref sysCalendarModule);
                    }
                }
                // The general "**TAX" dissection gets a single posting of the pooled totals, and
                // only when something was pooled.
                if (dcStdTaxDissLocTotl != 0 || dcStdTaxDissOsTotl != 0)
                {
                    // Update **TAX dissection ARDISSEC record
                    this.ardissec.Clear();
                    this.ardissec.BRANCH = this.artrans.BRANCH;
                    this.ardissec.CODE = "**TAX";
                    // The "**TAX" dissection is looked up for the transaction's branch, and its
                    // sales totals grow by the pooled local amount.
                    this.ardissec.Find(ref FOUND, EQ, INDEX_1);
                    this.ardissec.Reread();
                    if (sysCalendarModule.CLNDR_DR_FUT == true)
                    {
                        this.ardissec.FUTURE_SALES = this.ardissec.FUTURE_SALES + dcStdTaxDissLocTotl;
                    }
                    else
                    {
                        this.ardissec.MTD_SALES = this.ardissec.MTD_SALES + dcStdTaxDissLocTotl;
                        this.ardissec.YTD_SALES = this.ardissec.YTD_SALES + dcStdTaxDissLocTotl;
                    }
                    this.ardissec.Save();
                    this.ardissec.Unlock();
                    // Update **TAX dissection ARGLINT record
                    this.arglint.Clear();
                    this.arglint.BRANCH = this.ardissec.BRANCH;
                    this.arglint.DEBTOR = this.artrans.DEBTOR;
                    this.arglint.DEBIT_BRANCH = this.ardissec.DEBIT_BRANCH;
                    this.arglint.DEBIT_ACCOUNT = this.ardissec.DEBIT_ACCOUNT;
                    this.arglint.CREDIT_BRANCH = this.ardissec.CREDIT_BRANCH;
                    this.arglint.CREDIT_ACCOUNT = this.ardissec.CREDIT_ACCOUNT;
                    this.arglint.DATE = this.artrans.DATE_RAISED;
                    // The pooled local amount goes to AMOUNT and the pooled raw amount goes to
                    // OS_AMOUNT.
                    this.arglint.AMOUNT = this.arglint.AMOUNT + dcStdTaxDissLocTotl;
                    this.arglint.OS_AMOUNT = this.arglint.OS_AMOUNT + dcStdTaxDissOsTotl;
                    this.arglint.EXCHANGE_RATE = this.artrans.INVOICE_RATE;
                    this.arglint.TYPE = "DI";
                    this.arglint.SOURCE = this.artrans.DEBTOR;
                    this.arglint.DESCRIPTION = this.ardissec.DESCRIPTION;
                    this.arglint.TRAN_NO = this.artrans.TRAN_NO;
                    this.arglint.LINE_NO = 999.00M;
                    this.arglint.DISSECTION = this.ardissec.CODE;
                    this.arglint.FUTURE_FLAG = (sysCalendarModule.CLNDR_DR_FUT ? "T" : "");
                    this.arglint.EDIT_STATUS = 11;
                    this.arglint.Save();
                }
                // This releases the header re-read at the start of the method.
                this.artrans.Unlock();
            }
            catch (Exception exc)
            {
                ;
            }
        }

        /// <summary>
        /// Posts one tax slot. Slot index iDx 0 to 5 is looked up in the tax table as INDEXNO iDx +
        /// 1. Its TAXID names a dissection "**TAX" + TAXID. When that dissection exists, its totals
        /// and a GL line get the amount. Otherwise the amount is added to the caller's pooled
        /// "**TAX" totals.
        /// </summary>
        private void updateEachSalesTax(int iDx, decimal dcLocalTaxAmount, ref decimal dcStdTaxDissLocTotl, ref decimal dcStdTaxDissOsTotl, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            decimal dcTaxLineNumber = 0.0M;
            string sTaxID = string.Empty;
            int iColumnOffSet = artrans.Ordinal("TAX_AMOUNT1");
            // A zero raw column skips the slot entirely, so it is neither posted nor pooled.
            if (System.Convert.ToDecimal(artrans[iColumnOffSet + iDx]) == 0)
            {
                // TAX AMOUNT NOT SET
                return;
            }
            this.systaxt.Clear();
            this.systaxt.INDEXNO = iDx + 1;
            this.systaxt.Find(ref FOUND, EQ, INDEX_1);
            if (FOUND == true)
            {
                // The TAXID is trimmed at the end here, and again at both ends when the code is
                // built.
                sTaxID = this.systaxt.TAXID.TrimEnd(null);
            }
            else
            {
                sTaxID = string.Empty;
            }
            string sTaxDissUsed = string.Empty;
            if (sTaxID != "")
            {
                sTaxDissUsed = "**TAX" + sTaxID.Trim();
                ardissec.Clear();
                ardissec.BRANCH = artrans.BRANCH;
                ardissec.CODE = sTaxDissUsed;
                ardissec.Find(ref FOUND, EQ, INDEX_1);
                // A found dissection takes the local amount into its future or month and year
                // totals before its GL line is written.
                if (FOUND)
                {
                    ardissec.Reread();
                    if (sysCalendarModule.CLNDR_DR_FUT == true)
                    {
                        ardissec.FUTURE_SALES = ardissec.FUTURE_SALES + dcLocalTaxAmount;
                    }
                    else
                    {
                        ardissec.MTD_SALES = ardissec.MTD_SALES + dcLocalTaxAmount;
                        ardissec.YTD_SALES = ardissec.YTD_SALES + dcLocalTaxAmount;
                    }
                    ardissec.Save();
                    ardissec.Unlock();
                    dcTaxLineNumber = 999.00M + (iDx + 1) / 100.0M;  // 999.01, 999.02, ..., 999.06
                }
                else
                {
                    sTaxDissUsed = "**TAX";        // set to '**TAX' in case invalid tax dissection
                }
            }
            else
            {
                // With no tax table entry, the slot falls back to the pooled "**TAX" posting.
                sTaxDissUsed = "**TAX";
            }
            //++++++++++++++++++++++++++++++++++++++++++++++
            // Update dissection ARGLINT record
            //++++++++++++++++++++++++++++++++++++++++++++++
            if (sTaxDissUsed == "**TAX")
            {
                // The pooled local total takes the converted amount and the pooled outstanding
                // total takes the raw column.
                dcStdTaxDissLocTotl = dcStdTaxDissLocTotl + dcLocalTaxAmount;
                dcStdTaxDissOsTotl = dcStdTaxDissOsTotl + Convert.ToDecimal(artrans[iColumnOffSet + iDx]);
            }
            else
            {
                // This GL line uses the accounts of the per-tax dissection found above and the
                // line number worked out for this slot.
                this.arglint.Clear();
                this.arglint.BRANCH = this.ardissec.BRANCH;
                this.arglint.DEBTOR = this.artrans.DEBTOR;
                this.arglint.DEBIT_BRANCH = this.ardissec.DEBIT_BRANCH;
                this.arglint.DEBIT_ACCOUNT = this.ardissec.DEBIT_ACCOUNT;
                this.arglint.CREDIT_BRANCH = this.ardissec.CREDIT_BRANCH;
                this.arglint.CREDIT_ACCOUNT = this.ardissec.CREDIT_ACCOUNT;
                this.arglint.DATE = this.artrans.DATE_RAISED;
                this.arglint.AMOUNT = dcLocalTaxAmount;
                // OS_AMOUNT keeps the unconverted column value, and EXCHANGE_RATE keeps the
                // invoice rate it was converted by.
                this.arglint.OS_AMOUNT = Convert.ToDecimal(artrans[iColumnOffSet + iDx]);
                this.arglint.EXCHANGE_RATE = this.artrans.INVOICE_RATE;
                this.arglint.TYPE = "DI";
                this.arglint.SOURCE = this.artrans.DEBTOR;
                this.arglint.DESCRIPTION = this.ardissec.DESCRIPTION;
                this.arglint.TRAN_NO = this.artrans.TRAN_NO;
                this.arglint.LINE_NO = dcTaxLineNumber;
                this.arglint.DISSECTION = this.ardissec.CODE;
                this.arglint.FUTURE_FLAG = (sysCalendarModule.CLNDR_DR_FUT ? "T" : "");
                this.arglint.EDIT_STATUS = INDEX_11;
                this.arglint.Save();
            }
        }

        /// <summary>
        /// Records a settlement discount as a "DS" transaction with its own number and a GL line.
        /// It is not applied to any debit here. createArtrans also lowers the debtor's balance by
        /// the settlement amount.
        /// </summary>
        private string createSettlementDiscount(DateTime dtTmeReceiptDate, string sTranReference, string sDissection, decimal dcAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            // The settlement number comes from the "RECEIPT" sequence. It passes the debtor's
            // SALES_BRANCH as the second branch, where the receipt passes BRANCH twice.
            this.sSettlementNumber = this.GetOrderNumber(this.armaster.BRANCH, this.armaster.SALES_BRANCH, "RECEIPT", this.syscont.SYSTEM_WIDE_NOS);
            if (this.sSettlementNumber == string.Empty)
            {
                return "Cannot get settlement number";
            }
            // The header is written first. If it fails, the GL line is not attempted.
            string sReturn = this.createArtrans(sSettlementNumber, "DS", sTranReference, dtTmeReceiptDate.Date, dcAmount, ref sysCalendarModule);
            if (sReturn != string.Empty)
            {
                return sReturn;
            }
            // An empty dissection falls back to the "***SD" dissection, which must exist or
            // createArglint fails.
            if (sDissection.Equals(string.Empty))
            {
                sDissection = "***SD";
            }
            sReturn = this.createArglint(sSettlementNumber, "DS", dtTmeReceiptDate.Date, sDissection, dcAmount, ref sysCalendarModule);
            if (sReturn != string.Empty)
            {
                return sReturn;
            }
            return string.Empty;
        }

        /// <summary>
        /// Second overload group. These add a total payment, an existing receipt to add to, a
        /// deposit slip bypass, an out receipt number, a per-apply amount and a flag for payment
        /// rows. All of them reach the second private worker.
        /// </summary>
        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, decimal dcTotalPayment, bool bApplyToOldest, string sReceiptNoToUpdate, bool ByBassDepsitSlip, out string sReceiptNo, decimal dcTotalTranRecieptAmount, bool bCreateArpaymntRecord)
        {
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcTotalPayment, bApplyToOldest, sReceiptNoToUpdate, ByBassDepsitSlip, out sReceiptNo, dcTotalTranRecieptAmount, bCreateArpaymntRecord, System.DateTime.Now);
        }

        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, decimal dcTotalPayment, bool bApplyToOldest, string sReceiptNoToUpdate, bool ByBassDepsitSlip, out string sReceiptNo, decimal dcTotalTranRecieptAmount, bool bCreateArpaymntRecord, DateTime dtLogonDate)
        {
            // A fresh calendar object makes the worker run its own calendar set-up and clean-up.
            SYCLDMOD.SYCLDMOD sysCalendarModule = new SYCLDMOD.SYCLDMOD(sOperator, dtTmeReceiptDate.Date);
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcTotalPayment, bApplyToOldest, sReceiptNoToUpdate, ByBassDepsitSlip, out sReceiptNo, dcTotalTranRecieptAmount, bCreateArpaymntRecord, false, ref sysCalendarModule, dtLogonDate);
        }

        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, decimal dcTotalPayment, bool bApplyToOldest, string sReceiptNoToUpdate, bool ByBassDepsitSlip, out string sReceiptNo, decimal dcTotalTranRecieptAmount, bool bCreateArpaymntRecord, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            return this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcTotalPayment, bApplyToOldest, sReceiptNoToUpdate, ByBassDepsitSlip, out sReceiptNo, dcTotalTranRecieptAmount, bCreateArpaymntRecord, ref sysCalendarModule, System.DateTime.Now);
        }

        /// <summary>
        /// Null handling matches the first group. A null calendar is created here and counts as not
        /// passed in; a non-null one leaves set-up and clean-up to the caller.
        /// </summary>
        public string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, decimal dcTotalPayment, bool bApplyToOldest, string sReceiptNoToUpdate, bool ByBassDepsitSlip, out string sReceiptNo, decimal dcTotalTranRecieptAmount, bool bCreateArpaymntRecord, ref SYCLDMOD.SYCLDMOD sysCalendarModule, DateTime dtLogonDate)
        {
            string sReceiptNoLocal = string.Empty;
            if (sysCalendarModule == null)
            {
                sysCalendarModule = new SYCLDMOD.SYCLDMOD(sOperator, dtTmeReceiptDate.Date);
                sReceiptNoLocal = this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcTotalPayment, bApplyToOldest, sReceiptNoToUpdate, ByBassDepsitSlip, out sReceiptNo, dcTotalTranRecieptAmount, bCreateArpaymntRecord, false, ref sysCalendarModule, dtLogonDate);
            }
            else
            {
                sReceiptNoLocal = this.CreateReceipt(sOperator, sDebtor, sReference, dtTmeReceiptDate.Date, sOrderNumber, sInvoiceNumber, dcAmount, dcTotalPayment, bApplyToOldest, sReceiptNoToUpdate, ByBassDepsitSlip, out sReceiptNo, dcTotalTranRecieptAmount, bCreateArpaymntRecord, true, ref sysCalendarModule, dtLogonDate);
            }
            return sReceiptNoLocal;
        }
        /// <summary>
        /// Second worker. It can add this amount onto a receipt that already exists instead of
        /// creating one. It has no card, surcharge or settlement handling. It always uses the
        /// branch's default bank and applies to at most one of order, invoice or oldest debits.
        /// </summary>
        private string CreateReceipt(string sOperator, string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, decimal dcTotalPayment, bool bApplyToOldest, string sReceiptNoToUpdate, bool ByBassDepsitSlip, out string sReceiptNo, decimal dcTotalTranRecieptAmount, bool bCreateArpaymntRecord, bool bCalendarModulePassed, ref SYCLDMOD.SYCLDMOD sysCalendarModule, DateTime dtLogonDate)
        {
            sNexusUser = sOperator;
            sReceiptNo = "";
            this.dcSurchargeAmount = 0.00M;
            // A blank sReceiptNoToUpdate creates a new receipt. Otherwise the receipt records
            // under that number are found and added to, and that number is echoed in sReceiptNo at
            // once.
            if (sReceiptNoToUpdate.TrimEnd(null).Equals(string.Empty))
            {
                this.bApplyToMany = false;
            }
            else
            {
                this.bApplyToMany = true;
                this.sReceiptTranNumber = sReceiptNoToUpdate;
                sReceiptNo = sReceiptNoToUpdate;
            }
            sPassedOperator = sOperator;
            // A zero amount returns success with sReceiptNo already holding any number passed in.
            if (dcAmount == 0.00M)
            {
                return string.Empty;
            }
            dtTmeReceiptDate = dtTmeReceiptDate.Date;
            string sReturn;
            // Tables are rebuilt and opened as in the first worker. Here the exception text is
            // included in the message.
            try
            {
                this.apchqreg = new Apchqreg(ref this.sqlinterface);
                this.apchqreg.Open();
                this.ardepsit = new Ardepsit(ref this.sqlinterface);
                this.ardepsit.Open();
                this.ardissec = new Ardissec(ref this.sqlinterface);
                this.ardissec.Open();
                this.arglint = new Arglint(ref this.sqlinterface);
                this.arglint.Open();
                this.armaster = new Armaster(ref this.sqlinterface);
                this.armaster.Open();
                this.arpaymnt = new Arpaymnt(ref this.sqlinterface);
                this.arpaymnt.Open();
                this.artrans = new Artrans(ref this.sqlinterface);
                this.artrans.Open();
                this.ardetail = new Ardetail(ref this.sqlinterface);
                this.ardetail.Open();
                this.arcrdmas = new Arcrdmas(ref this.sqlinterface);
                this.arcrdmas.Open();
                this.arhishea = new Arhishea(ref this.sqlinterface);
                this.arhishea.Open();
                this.arhisdet = new Arhisdet(ref this.sqlinterface);
                this.arhisdet.Open();
                this.cbhistry = new Cbhistry(ref this.sqlinterface);
                this.cbhistry.Open();
                this.sadepend = new Sadepend(ref this.sqlinterface);
                this.sadepend.Open();
                this.soheader = new Soheader(ref this.sqlinterface);
                this.soheader.Open();
                this.sysbank = new Sysbank(ref this.sqlinterface);
                this.sysbank.Open();
                this.sysbrnch = new Sysbrnch(ref this.sqlinterface);
                this.sysbrnch.Open();
                this.syscont = new Syscont(ref this.sqlinterface);
                this.syscont.Open();
                this.sysvars = new Sysvars(ref this.sqlinterface);
                this.sysvars.Open();
                this.sysdttax = new Sysdttax(ref this.sqlinterface);
                this.sysdttax.Open();
                this.systaxt = new Systaxt(ref this.sqlinterface);
                this.systaxt.Open();
            }
            catch (System.Exception ex)
            {
                return "Cannot Open Nexus Tables: ex: " + ex.Message;
            }
            this.syscont.Clear();
            this.syscont.Find(ref FOUND, GT, INDEX_0);
            if (FOUND == false)
            {
                return "Cannot find company details";
            }
            this.armaster.Clear();
            this.armaster.CODE = sDebtor;
            this.armaster.Find(ref FOUND, EQ, INDEX_1);
            if (FOUND == false)
            {
                return "Cannot find receipt debtor";
            }
            this.sysbrnch.Clear();
            this.sysbrnch.BRANCH = this.armaster.BRANCH;
            this.sysbrnch.Find(ref FOUND, EQ, INDEX_1);
            if (FOUND == false)
            {
                return "Cannot find debtors branch";
            }
            // Only the branch's default bank is used here; no sBank argument or debtor default is
            // considered.
            this.sysbank.Clear();
            this.sysbank.BANK_CODE = this.sysbrnch.DEFAULT_BANK;
            this.sysbank.Find(ref FOUND, EQ, INDEX_1);
            if (FOUND == false)
            {
                return "Cannot find bank account";
            }
            // Calendar set-up is the same as in the first worker. Set-up errors return without
            // deleting records, except the AR create failures, which delete them.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                if (bCalendarModulePassed == false)
                {
                    sysCalendarModule.CLNDR_INITIALISE("ETARReceiptsX64", "", sysCalendarModule.GetDrModuleCode(), "");
                    if (this.syscont.CB_INSTALL.CompareTo("Y") == 0)
                    {
                        // CB and AR installed            
                        if (sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetCbModuleCodeNumber()) == false ||
                            sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetDrModuleCodeNumber()) == false)
                        {
                            return "SYCLDMOD Stored procedures for CB, AR not found. ";
                        }
                        sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetCbModuleCodeNumber()] = 0;
                        sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetDrModuleCodeNumber()] = 0;
                        while (true)
                        {
                            sysCalendarModule.CLNDR_INITIALISE_VARIABLES();
                            int iCbDrDateResult = sysCalendarModule.CLNDR_SET_CB_DR_DATE_PERIOD(true, true, dtTmeReceiptDate.Date);
                            if (iCbDrDateResult > 0 && iCbDrDateResult != sysCalendarModule.GetCalendarErrorDateCode())
                            {
                                return "Cannot set CB, AR date and period. ";
                            }
                            int iCreateResult;
                            if (sysCalendarModule.CLNDR_CB_FUT == true)
                            {
                                sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetCbModuleCodeNumber());
                            }
                            else
                            {
                                // Create a delay end of period entry for the CB module.
                                iCreateResult = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetCbModuleCode(), sysCalendarModule.CLENDAR_CB_PERIOD, sysCalendarModule.CLENDAR_CB_FIN_YEAR);
                                if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iCreateResult) == true)
                                {
                                    return "Cannot set CB date and period. ";
                                }
                                if (sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED() == false)
                                {
                                    continue;
                                }
                            }
                            if (sysCalendarModule.CLNDR_DR_FUT == true)
                            {
                                sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber());
                                break;
                            }
                            // Create a delay end of period entry for the AR module.
                            iCreateResult = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetDrModuleCode(), sysCalendarModule.CLENDAR_DR_PERIOD, sysCalendarModule.CLENDAR_DR_FIN_YEAR);
                            if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iCreateResult) == true)
                            {
                                sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                return "Cannot set AR date and period";
                            }
                            if (sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED() == true)
                            {
                                break;
                            }
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                        }
                    }
                    else
                    {
                        // Only AR installed            
                        if (sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetDrModuleCodeNumber()) == false)
                        {
                            return "SYCLDMOD Stored procedures for AR not found. ";
                        }
                        sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetDrModuleCodeNumber()] = 0;
                        while (true)
                        {
                            sysCalendarModule.CLNDR_INITIALISE_VARIABLES();
                            int iMdDateResult = sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true, sysCalendarModule.GetDrModuleCodeNumber(), true, dtTmeReceiptDate.Date);
                            if (iMdDateResult > 0 && iMdDateResult != sysCalendarModule.GetCalendarErrorDateCode())
                            {
                                return "Cannot set AR date and period. ";
                            }
                            if (sysCalendarModule.CLNDR_DR_FUT == true)
                            {
                                sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber());
                                break;
                            }
                            // Create a delay end of period entry for the AR module.
                            int iCreateResult = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetDrModuleCode(), sysCalendarModule.CLENDAR_DR_PERIOD, sysCalendarModule.CLENDAR_DR_FIN_YEAR);
                            if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iCreateResult) == true)
                            {
                                sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                return "Cannot set AR date and period";
                            }
                            if (sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED() == true)
                            {
                                break;
                            }
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                        }
                    }
                }
            }
            else
            {
                sysCalendarModule.CLNDR_DR_DATE = dtTmeReceiptDate.Date;
                sysCalendarModule.CLNDR_CB_DATE = dtTmeReceiptDate.Date;
            }
            // The bool overload gets the receipt number itself, either new or the one passed to
            // add to. It also chooses between the cheque register and a deposit slip.
            sReturn = this.createCashReceipt(dtTmeReceiptDate.Date, sReference, dcAmount, ByBassDepsitSlip, ref sysCalendarModule);
            if (sReturn != string.Empty)
            {
                this.DeleteEopRecordsAndReage(bCalendarModulePassed, ref sysCalendarModule);
                return sReturn;
            }
            // The out number is the receipt just written, whether new or reused.
            sReceiptNo = sReceiptTranNumber;
            // A sales order link ends the call. The invoice and oldest steps are skipped, and the
            // table Close calls at the bottom do not run on this path.
            if (sOrderNumber != string.Empty)
            {
                sReturn = this.applyToSalesOrder(sOrderNumber, dtTmeReceiptDate.Date, dcAmount, ref sysCalendarModule);
                this.DeleteEopRecordsAndReage(bCalendarModulePassed, ref sysCalendarModule);
                return sReturn;
            }
            // A zero total payment falls back to this receipt's amount. Example: 50.00 with total
            // 0 applies 50.00.
            if (dcTotalPayment == 0)
            {
                dcTotalPayment = dcAmount;
            }
            // The invoice path passes the total payment as the amount to apply and
            // dcTotalTranRecieptAmount as the per-apply figure for the payment row.
            if (sInvoiceNumber != string.Empty)
            {
                sReturn = this.applyToInvoice(sInvoiceNumber, dtTmeReceiptDate.Date, dcTotalPayment, dcTotalTranRecieptAmount, bCreateArpaymntRecord, ref sysCalendarModule, dtLogonDate);
                this.DeleteEopRecordsAndReage(bCalendarModulePassed, ref sysCalendarModule);
                return sReturn;
            }
            // The oldest-debit walk applies the total payment under the receipt number set by
            // createCashReceipt.
            if (bApplyToOldest == true)
            {
                sReturn = this.applyReceiptToOldest(this.sReceiptNumber, dtTmeReceiptDate.Date, dcTotalPayment, ref sysCalendarModule, dtLogonDate);
                this.DeleteEopRecordsAndReage(bCalendarModulePassed, ref sysCalendarModule);
                return sReturn;
            }
            // Reached only when nothing was to be applied. The delay records are cleaned up before
            // the tables are closed.
            this.DeleteEopRecordsAndReage(bCalendarModulePassed, ref sysCalendarModule);
            this.armaster.Close();
            this.artrans.Close();
            this.ardetail.Close();
            this.arcrdmas.Close();
            this.arhishea.Close();
            this.arhisdet.Close();
            this.ardissec.Close();
            this.arglint.Close();
            this.arpaymnt.Close();
            this.sysbrnch.Close();
            this.sysvars.Close();
            this.sysbank.Close();
            this.cbhistry.Close();
            this.apchqreg.Close();
            this.soheader.Close();
            this.sadepend.Close();
            this.ardepsit.Close();
            this.syscont.Close();
            this.sysdttax.Close();
            this.systaxt.Close();
            return string.Empty;
        }

        /// <summary>
        /// Deletes the delay records without re-aging. It is used when a step fails before any
        /// transaction has been written.
        /// </summary>
        private void DeleteEopRecords(ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
            }
        }

        /// <summary>
        /// Deletes the delay records and re-ages with the re-age-all code whenever calendar periods
        /// are in use, whether or not the calendar came from a caller.
        /// </summary>
        private void DeleteEopRecordsAndReage(ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                sysCalendarModule.CLNDR_CHECK_AND_REAGE_TRANS(sysCalendarModule.GetReageAllCode());
            }
        }

        /// <summary>
        /// Cleans up only calendars this class set up itself. A caller that passed in its calendar
        /// keeps its delay records and does its own re-age.
        /// </summary>
        private void DeleteEopRecordsAndReage(bool bCalendarModulePassed, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true && bCalendarModulePassed == false)
            {
                sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                sysCalendarModule.CLNDR_CHECK_AND_REAGE_TRANS(sysCalendarModule.GetReageAllCode());
            }
        }

        /// <summary>
        /// Links the receipt to a sales order with an "L" record, parent "S" with the order number
        /// and child "R" with the receipt number. The amount is carried in QUANTITY.
        /// </summary>
        private string applyToSalesOrder(string sOrderNumber, DateTime dtTmeReceiptDate, decimal dcAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            // The record is cleared, re-read and given RECNUM 0 before being filled as a new row.
            this.sadepend.Clear();
            this.sadepend.Reread();
            this.sadepend.RECNUM = 0;
            this.sadepend.RECORD_TYPE = "L";
            this.sadepend.PARENT_TYPE = "S";
            this.sadepend.PARENT_ID = sOrderNumber;
            this.sadepend.CHILD_TYPE = "R";
            this.sadepend.CHILD_ID = this.sReceiptNumber;
            this.sadepend.QUANTITY = dcAmount;
            this.sadepend.DATE_RAISED = dtTmeReceiptDate.Date;
            // Period and year come from the calendar's DR fields even when calendar periods are
            // not in use.
            this.sadepend.PERIOD_RAISED = sysCalendarModule.CLENDAR_DR_PERIOD;
            this.sadepend.YEAR_RAISED = sysCalendarModule.CLENDAR_DR_FIN_YEAR;
            this.sadepend.EDIT_STATUS = INDEX_11;
            // Only the save is guarded. On failure the record is unlocked and the exception text
            // is returned.
            try
            {
                this.sadepend.Save();
                this.sadepend.Unlock();
                return string.Empty;
            }
            catch (Exception ex)
            {
                this.sadepend.Unlock();
                return "Error creating SADEPEND record - " + ex.Message;
            }
        }

        /// <summary>
        /// Stand-alone entry point for applying an existing receipt or settlement to a debit, with
        /// the current time as logon date.
        /// </summary>
        public string ApplyToInvoice(string sTranNo, string sReceiptSettlementNumber, string sType, DateTime dtTmeReceiptDate, decimal dcAmount)
        {
            return this.ApplyToInvoice(sTranNo, sReceiptSettlementNumber, sType, dtTmeReceiptDate, dcAmount, System.DateTime.Now);
        }

        /// <summary>Applies a debit transaction to first of the invoice number</summary>
        public string ApplyToInvoice(string sTranNo, string sReceiptSettlementNumber, string sType, DateTime dtTmeReceiptDate, decimal dcAmount, DateTime dtLogonDate)
        {
            // A zero amount returns at once. Only the debtor, payment, transaction and company
            // tables are opened, which are the ones the helper below and createArpaymnt use.
            if (dcAmount == 0.00M)
            {
                return string.Empty;
            }
            try
            {
                this.armaster = new Armaster(ref this.sqlinterface);
                this.armaster.Open();
                this.arpaymnt = new Arpaymnt(ref this.sqlinterface);
                this.arpaymnt.Open();
                this.artrans = new Artrans(ref this.sqlinterface);
                this.artrans.Open();
                this.syscont = new Syscont(ref this.sqlinterface);
                this.syscont.Open();
            }
            catch
            {
                return "ETARReceiptsX64.ApplyToInvoice: Cannot Open Nexus Tables";
            }
            this.syscont.Clear();
            this.syscont.Find(ref FOUND, GT, INDEX_0);
            if (FOUND == false)
            {
                return "Cannot find company details";
            }
            // The debit is found by number alone on index 3. Its CENTRAL_DEBTOR then selects the
            // debtor record that the helper reads.
            this.artrans.Clear();
            this.artrans.TRAN_NO = sTranNo;
            this.artrans.Find(ref FOUND, EQ, INDEX_3);
            if (FOUND == false)
            {
                return "Invoice not found";
            }
            this.armaster.Clear();
            this.armaster.CODE = this.artrans.CENTRAL_DEBTOR;
            this.armaster.Find(ref FOUND, EQ, INDEX_1);
            if (FOUND == false)
            {
                return "Cannot find receipt debtor";
            }
            // This calendar object is built for the "SYS" user. With calendar periods it is
            // initialised and the started year and period are stored, but no delay end-of-period
            // records are created.
            SYCLDMOD.SYCLDMOD sysCalendarModule = new SYCLDMOD.SYCLDMOD("SYS", dtTmeReceiptDate.Date);
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                // The AR stored procedures are checked before initialising, unlike the receipt
                // workers, which initialise first.
                if (sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetDrModuleCodeNumber()) == false)
                {
                    return "SYCLDMOD Stored procedures for AR module not found. ";
                }
                sysCalendarModule.CLNDR_INITIALISE("ETARReceiptsX64", "", sysCalendarModule.GetDrModuleCode(), "");
                sysCalendarModule.CLNDR_INITIALISE_VARIABLES();
                sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(true, sysCalendarModule.GetDrModuleCodeNumber());
            }
            // sType is recorded as the payment row's TYPE, so a caller can apply a settlement
            // ("DS") as well as a receipt.
            string sReturn = this.applyToInvoice(sTranNo, sReceiptSettlementNumber, sType, dtTmeReceiptDate.Date, dcAmount, ref sysCalendarModule, dtLogonDate);
            if (sReturn.CompareTo(string.Empty) != 0)
            {
                return sReturn;
            }
            // After a successful apply, a calendar in use re-ages with the DR module code number
            // rather than the re-age-all code. On failure the tables are left open.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                sysCalendarModule.CLNDR_CHECK_AND_REAGE_TRANS(sysCalendarModule.GetDrModuleCodeNumber());
            }
            this.armaster.Close();
            this.arpaymnt.Close();
            this.artrans.Close();
            this.syscont.Close();
            return string.Empty;
        }

        /// <summary>Applies a debit transaction to first of the invoice number</summary>
        public string ApplyToInvoice(string sTranNo, string sReceiptSettlementNumber, string sType, DateTime dtTmeReceiptDate, decimal dcAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            // Uses the caller's calendar and does not open any tables. It relies on artrans and
            // armaster objects already opened by an earlier call on this instance.
            return this.ApplyToInvoice(sTranNo, sReceiptSettlementNumber, sType, dtTmeReceiptDate.Date, dcAmount, ref sysCalendarModule, System.DateTime.Now);
        }

        /// <summary>Applies a debit transaction to first of the invoice number</summary>
        public string ApplyToInvoice(string sTranNo, string sReceiptSettlementNumber, string sType, DateTime dtTmeReceiptDate, decimal dcAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule, DateTime dtLogonDate)
        {
            // The debit and its central debtor are found again here, so the helper starts with the
            // right armaster record current.
            this.artrans.Clear();
            this.artrans.TRAN_NO = sTranNo;
            this.artrans.Find(ref FOUND, EQ, INDEX_3);
            if (FOUND == false)
            {
                return "Invoice not found";
            }
            this.armaster.Clear();
            this.armaster.CODE = this.artrans.CENTRAL_DEBTOR;
            this.armaster.Find(ref FOUND, EQ, INDEX_1);
            if (FOUND == false)
            {
                return "Cannot find receipt debtor";
            }
            return this.applyToInvoice(sTranNo, sReceiptSettlementNumber, sType, dtTmeReceiptDate.Date, dcAmount, ref sysCalendarModule, dtLogonDate);
        }

        /// <summary>Applies a receipt number to an invoice number</summary>
        private string applyToInvoice(string sTranNo, DateTime dtTmeReceiptDate, decimal dcAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule, DateTime dtLogonDate)
        {

            // Applies the current receipt (sReceiptNumber) as type "DR".
            return this.applyToInvoice(sTranNo, this.sReceiptNumber, "DR", dtTmeReceiptDate.Date, dcAmount, ref sysCalendarModule, dtLogonDate);
        }

        /// <summary>Applies a receipt number to an invoice number</summary>
        private string applyToInvoice(string sTranNo, DateTime dtTmeReceiptDate, decimal dcAmount, decimal dcThisApply, bool bCreateArpaymntRecord, ref SYCLDMOD.SYCLDMOD sysCalendarModule, DateTime dtLogonDate)
        {
            // Applies a receipt to one invoice for the second worker. Only positive amounts are
            // handled, and a zero or negative amount returns success without changes.
            if (dcAmount <= 0)
            {
                return string.Empty;
            }
            decimal dcaAmount = dcAmount;
            decimal dcAmountPaid;
            bool bReceiptOnly = false;
            bool bIsFuture = false;
            string sDebtor = this.armaster.CODE;
            // The receipt is looked up first only to read its AGE. A negative age marks it as
            // future, which forces a future apply.
            this.artrans.Clear();
            this.artrans.TRAN_NO = this.sReceiptNumber;
            this.artrans.Find(ref FOUND, EQ, INDEX_3);
            if (FOUND == false)
            {
                return "Could not find receipt";
            }
            bReceiptOnly = this.artrans.AGE < 0;
            this.artrans.Clear();
            this.artrans.CENTRAL_DEBTOR = sDebtor;
            this.artrans.TRAN_NO = sTranNo;
            // The invoice is found by central debtor and number on index 2, so an invoice of
            // another debtor is not matched.
            this.artrans.Find(ref FOUND, EQ, INDEX_2);
            if (FOUND == false)
            {
                return "Could not find invoice";
            }
            if (this.artrans.CENTRAL_DEBTOR != sDebtor)
            {
                return "Invoice not for this debtor";
            }
            if (this.artrans.TYPE != "DI" && this.artrans.TYPE != "DD")
            {
                return "Not a debit transaction";
            }
            // Invoices below STATUS 5 are refused. Surcharge and receipt records are saved with
            // STATUS 5, which passes this test.
            if (this.artrans.STATUS < 5)
            {
                return "Invoice has not been updated";
            }
            this.artrans.Reread();
            bIsFuture = bReceiptOnly || this.artrans.AGE < 0;
            // Outstanding equals NETT less amounts paid and future-applied, capped by the amount
            // offered. Example: NETT 500, paid 200, amount 400 gives 300 outstanding, and 300 is
            // applied.
            dcAmountPaid = this.artrans.NETT - this.artrans.AMOUNT_PAID - this.artrans.FUTURE_APPLY;
            // A fully paid invoice is released and reported as success, with nothing posted.
            if (dcAmountPaid <= 0)
            {
                this.artrans.Unlock();
                return string.Empty;
            }
            if (dcAmountPaid > dcaAmount)
            {
                dcAmountPaid = dcaAmount;
            }
            // Future applications go to FUTURE_APPLY on both the invoice and the receipt, so
            // current balances are not touched.
            if (bIsFuture)
            {
                this.artrans.FUTURE_APPLY = this.artrans.FUTURE_APPLY + dcAmountPaid;
            }
            else
            {
                this.artrans.AMOUNT_PAID = this.artrans.AMOUNT_PAID + dcAmountPaid;
            }
            this.artrans.DATE_PAID = dtTmeReceiptDate.Date;
            try
            {
                this.artrans.Save();
                this.artrans.Unlock();
            }
            catch (System.Exception ex)
            {
                this.artrans.Unlock();
                return "Error updating ARTRANS record - " + ex.Message;
            }
            // The invoice's age, salesman and commission are kept before artrans is reused for the
            // receipt.
            decimal dcAge = this.artrans.AGE;
            string sSalesman = this.artrans.SALESMAN;
            decimal dcCommission = this.artrans.COMMISSION;
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                sysCalendarModule.CLNDR_DOCUMENT_APPLIED(sysCalendarModule.GetDrModuleCode(), artrans.DEBTOR, artrans.TYPE, artrans.TRAN_NO);
            }
            this.artrans.Clear();
            this.artrans.TRAN_NO = this.sReceiptNumber;
            this.artrans.Find(ref FOUND, EQ, INDEX_3);
            if (FOUND == false)
            {
                return "Could not find receipt";
            }
            // The receipt's raise date is kept for the payment row when calendar periods are in
            // use.
            DateTime dtTmeDateRaised = this.artrans.DATE_RAISED;
            this.artrans.Reread();
            if (bIsFuture)
            {
                this.artrans.FUTURE_APPLY = this.artrans.FUTURE_APPLY + dcAmountPaid;
            }
            else
            {
                this.artrans.AMOUNT_PAID = this.artrans.AMOUNT_PAID + dcAmountPaid;
            }
            this.artrans.DATE_PAID = dtTmeReceiptDate.Date;
            try
            {
                this.artrans.Save();
                this.artrans.Unlock();
            }
            catch (System.Exception ex)
            {
                this.artrans.Unlock();
                return "Error updating ARTRANS record - " + ex.Message;
            }
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                sysCalendarModule.CLNDR_DOCUMENT_APPLIED(sysCalendarModule.GetDrModuleCode(), artrans.DEBTOR, artrans.TYPE, artrans.TRAN_NO);
            }
            // A current apply moves the amount back into CURRENT and out of the invoice's ageing
            // bucket. createArtrans has already taken the receipt out of CURRENT. Example: age 2
            // and 300 give CURRENT +300 and OVER60 -300.
            if (bIsFuture == false)
            {
                this.armaster.Reread();
                this.armaster.CURRENT = this.armaster.CURRENT + dcAmountPaid;
                // The age is truncated to an int. Age 0, and any age above 4, adds and removes the
                // same amount from CURRENT, so it nets to no change.
                switch ((int)dcAge)
                {
                    case 0:
                        this.armaster.CURRENT = this.armaster.CURRENT - dcAmountPaid;
                        break;
                    case 1:
                        this.armaster.OVER30 = this.armaster.OVER30 - dcAmountPaid;
                        break;
                    case 2:
                        this.armaster.OVER60 = this.armaster.OVER60 - dcAmountPaid;
                        break;
                    case 3:
                        this.armaster.OVER90 = this.armaster.OVER90 - dcAmountPaid;
                        break;
                    case 4:
                        this.armaster.OVER120 = this.armaster.OVER120 - dcAmountPaid;
                        break;
                    default:
                        this.armaster.CURRENT = this.armaster.CURRENT - dcAmountPaid;
                        break;
                }
                try
                {
                    this.armaster.Save();
                    this.armaster.Unlock();
                }
                catch (System.Exception ex)
                {
                    this.armaster.Unlock();
                    return "Error updating ARMASTER record - " + ex.Message;
                }
            }
            // The payment row is optional here. PAYMENT_TOTAL takes the total payment and
            // INVOICE_TOTAL takes dcThisApply, not the amount actually applied.
            if (bCreateArpaymntRecord)
            {
                // Without calendar periods the row is dated with the receipt date; with them it
                // uses the receipt's raise date.
                if (sysCalendarModule.IsCalendarPeriodBeingUsed() == false)
                {
                    return this.createArpaymnt(this.sReceiptNumber, sTranNo, sSalesman, dcCommission, dtTmeReceiptDate.Date, dcAmount, dcThisApply, ref sysCalendarModule, dtLogonDate);
                }
                else
                {
                    return this.createArpaymnt(this.sReceiptNumber, sTranNo, sSalesman, dcCommission, dtTmeDateRaised.Date, dcAmount, dcThisApply, ref sysCalendarModule, dtLogonDate);
                }
            }
            return "";
        }


        /// <summary>Applies a debit transaction to first of the invoice number</summary>
        private string applyToInvoice(string sTranNo, string sReceiptSettlementNumber, string sType, DateTime dtTmeReceiptDate, decimal dcAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule, DateTime dtLogonDate)
        {
            // Signed apply. A positive amount pays a "DI" or "DD" debit. A negative amount applies
            // against a "DC", "DJ", "DR" or "DS" transaction. The size is worked in positive
            // terms, and the sign is put back only on the receipt, the debtor and the payment row.
            if (dcAmount == 0.00M)
            {
                return string.Empty;
            }
            // Example: -50.00 gives sign -1 and a working amount of 50.00.
            bool bNegative = (dcAmount < 0.00M);
            int iSign = (bNegative ? -1 : 1);
            decimal dcLocalAmount = dcAmount * iSign;
            decimal dcAmountPaid;
            bool bReceiptOnly = false;
            bool bIsFuture = false;
            string sDebtor = this.armaster.CODE;
            // The receipt or settlement is found first to read its AGE. A negative age forces a
            // future apply.
            this.artrans.Clear();
            this.artrans.TRAN_NO = sReceiptSettlementNumber;
            this.artrans.Find(ref FOUND, EQ, INDEX_3);
            if (FOUND == false)
            {
                return "Could not find receipt";
            }
            bReceiptOnly = this.artrans.AGE < 0;
            this.artrans.Clear();
            this.artrans.TRAN_NO = sTranNo;
            this.artrans.Find(ref FOUND, EQ, INDEX_3);
            // When the amount is negative and the target is found, other transaction types and a
            // negative NETT both return success with no change.
            if (FOUND && bNegative)
            {
                if (this.artrans.TYPE.CompareTo("DC") != 0 && this.artrans.TYPE.CompareTo("DJ") != 0 
                    && this.artrans.TYPE.CompareTo("DR") != 0 && this.artrans.TYPE.CompareTo("DS") != 0)
                {
                    return String.Empty;
                }
                if (this.artrans.NETT < 0)
                {
                    return String.Empty;
                }
            }
            // When the amount is negative, the credit must exist, belong to this debtor and have
            // STATUS 5 or more. The "DI"/"DD" type test applies only to positive amounts.
            if (bNegative == true)
            {
                if (FOUND == false)
                {
                    return "Could not find credit transaction";
                }
                if (this.artrans.CENTRAL_DEBTOR != sDebtor)
                {
                    return "Credit transaction not for this debtor";
                }
                if (this.artrans.STATUS < 5)
                {
                    return "Credit transaction has not been updated";
                }
            }
            else
            {
                if (FOUND == false)
                {
                    return "Could not find invoice";
                }
                if (this.artrans.CENTRAL_DEBTOR != sDebtor)
                {
                    return "Invoice not for this debtor";
                }
                if (this.artrans.TYPE != "DI" && this.artrans.TYPE != "DD")
                {
                    return "Not a debit transaction";
                }
                if (this.artrans.STATUS < 5)
                {
                    return "Invoice has not been updated";
                }
            }
            this.artrans.Reread();
            bIsFuture = bReceiptOnly || this.artrans.AGE < 0;
            // Outstanding is worked out the same way for both signs. Example: credit NETT 80,
            // nothing paid, working amount 50 gives 50 applied, with the credit's AMOUNT_PAID
            // rising by 50.
            dcAmountPaid = this.artrans.NETT - this.artrans.AMOUNT_PAID - this.artrans.FUTURE_APPLY;
            if (dcAmountPaid <= 0)
            {
                this.artrans.Unlock();
                return string.Empty;
            }
            if (dcAmountPaid > dcLocalAmount)
            {
                dcAmountPaid = dcLocalAmount;
            }
            if (bIsFuture)
            {
                this.artrans.FUTURE_APPLY = this.artrans.FUTURE_APPLY + dcAmountPaid;
            }
            else
            {
                this.artrans.AMOUNT_PAID = this.artrans.AMOUNT_PAID + dcAmountPaid;
            }
            this.artrans.DATE_PAID = dtTmeReceiptDate.Date;
            try
            {
                this.artrans.Save();
                this.artrans.Unlock();
            }
            catch (System.Exception ex)
            {
                this.artrans.Unlock();
                return "Error updating ARTRANS record - " + ex.Message;
            }
            // The target's age, salesman and commission are kept before artrans is reused for the
            // receipt.
            decimal dcAge = this.artrans.AGE;
            string sSalesman = this.artrans.SALESMAN;
            decimal dcCommission = this.artrans.COMMISSION;
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                sysCalendarModule.CLNDR_DOCUMENT_APPLIED(sysCalendarModule.GetDrModuleCode(), artrans.DEBTOR, artrans.TYPE, artrans.TRAN_NO);
            }
            // Update receipt/settlement record
            this.artrans.Clear();
            this.artrans.TRAN_NO = sReceiptSettlementNumber;
            this.artrans.Find(ref FOUND, EQ, INDEX_3);
            if (FOUND == false)
            {
                return "Could not find receipt";
            }
            // The receipt or settlement gets the signed amount. In the example above its
            // AMOUNT_PAID falls by 50.
            this.artrans.Reread();
            // The receipt's NETT is kept for the payment row's PAYMENT_TOTAL.
            decimal dcPaymentAmount = this.artrans.NETT;
            DateTime dtTmeDateRaised = this.artrans.DATE_RAISED;
            if (bIsFuture)
            {
                this.artrans.FUTURE_APPLY = this.artrans.FUTURE_APPLY + dcAmountPaid * iSign;
            }
            else
            {
                this.artrans.AMOUNT_PAID = this.artrans.AMOUNT_PAID + dcAmountPaid * iSign;
            }
            this.artrans.DATE_PAID = dtTmeReceiptDate.Date;
            try
            {
                this.artrans.Save();
                this.artrans.Unlock();
            }
            catch (System.Exception ex)
            {
                this.artrans.Unlock();
                return "Error updating ARTRANS record - " + ex.Message;
            }
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                sysCalendarModule.CLNDR_DOCUMENT_APPLIED(sysCalendarModule.GetDrModuleCode(), artrans.DEBTOR, artrans.TYPE, artrans.TRAN_NO);
            }
            if (bIsFuture == false)
            {
                this.armaster.Reread();
                // The ageing shift carries the sign, so a negative apply moves the amount into the
                // target's bucket and out of CURRENT.
                this.armaster.CURRENT = this.armaster.CURRENT + dcAmountPaid * iSign;
                switch ((int)dcAge)
                {
                    case 0:
                        this.armaster.CURRENT = this.armaster.CURRENT - dcAmountPaid * iSign;
                        break;
                    case 1:
                        this.armaster.OVER30 = this.armaster.OVER30 - dcAmountPaid * iSign;
                        break;
                    case 2:
                        this.armaster.OVER60 = this.armaster.OVER60 - dcAmountPaid * iSign;
                        break;
                    case 3:
                        this.armaster.OVER90 = this.armaster.OVER90 - dcAmountPaid * iSign;
                        break;
                    case 4:
                        this.armaster.OVER120 = this.armaster.OVER120 - dcAmountPaid * iSign;
                        break;
                    default:
                        this.armaster.CURRENT = this.armaster.CURRENT - dcAmountPaid * iSign;
                        break;
                }
                try
                {
                    this.armaster.Save();
                    this.armaster.Unlock();
                }
                catch (System.Exception ex)
                {
                    this.armaster.Unlock();
                    return "Error updating ARMASTER record - " + ex.Message;
                }
            }
            // A payment row is always written here. It carries the caller's sType and the signed
            // amount applied.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == false)
            {
                return this.createArpaymnt(sReceiptSettlementNumber, sType, sTranNo, sSalesman, dcCommission, dtTmeReceiptDate.Date, dcPaymentAmount, dcAmountPaid * iSign, ref sysCalendarModule, dtLogonDate);
            }
            else
            {
                return this.createArpaymnt(sReceiptSettlementNumber, sType, sTranNo, sSalesman, dcCommission, dtTmeDateRaised.Date, dcPaymentAmount, dcAmountPaid * iSign, ref sysCalendarModule, dtLogonDate);
            }
        }

        /// <summary>
        /// Forwards with no card code.
        /// </summary>
        private string createCashReceipt(DateTime dtTmeReceiptDate, string sTranReference, decimal dcAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            return this.createCashReceipt(dtTmeReceiptDate.Date, sTranReference, dcAmount, String.Empty, ref sysCalendarModule);
        }

        /// <summary>
        /// Writes the receipt for the first worker. It posts the "DR" transaction and its GL line
        /// on the bank's receipts dissection. When CB is installed it updates the bank and bank
        /// history. Then it files the receipt either in the cheque register or as a deposit slip
        /// row with a payment type taken from the card.
        /// </summary>
        private string createCashReceipt(DateTime dtTmeReceiptDate, string sTranReference, decimal dcAmount, string sCreditCard, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            // The receipt's number is copied into the field that createArtrans, createArglint and
            // createCbhistry use in apply-to-many mode.
            this.sReceiptTranNumber = this.sReceiptNumber;
            string sReturn = this.createArtrans(this.sReceiptNumber, "DR", sTranReference, dtTmeReceiptDate.Date, dcAmount, ref sysCalendarModule);
            if (sReturn != string.Empty)
            {
                return sReturn;
            }
            sReturn = this.createArglint(this.sReceiptNumber, "DR", dtTmeReceiptDate.Date, this.sysbank.RECEIPTS_DISSEC, dcAmount, ref sysCalendarModule);
            if (sReturn != string.Empty)
            {
                return sReturn;
            }
            // Bank posting runs only when CB_INSTALL is "Y". A card of TYPE "G" skips the bank
            // balance update but still writes bank history.
            if (this.syscont.CB_INSTALL.CompareTo("Y") == 0)
            {
                if (this.arcrdmas.TYPE.Equals("G") == false)
                {
                    sReturn = this.updateBank(dcAmount, ref sysCalendarModule);
                }
                if (sReturn != string.Empty)
                {
                    return sReturn;
                }
                sReturn = this.createCbhistry(this.sReceiptNumber, dtTmeReceiptDate.Date, dcAmount, ref sysCalendarModule);
                if (sReturn != string.Empty)
                {
                    return sReturn;
                }
            }
            // When CB or CR is installed, a blank code, a card code or "EFT" goes to the cheque
            // register and returns. Only "CASH" and "CHEQUE" fall through to a deposit row. With
            // neither module installed, every receipt becomes a deposit row.
            if (this.syscont.CB_INSTALL.CompareTo("Y") == 0 || this.syscont.CR_INSTALL.CompareTo("Y") == 0)
            {
                if (sCreditCard.Trim().Equals(String.Empty) == true ||
                   (sCreditCard.Equals("CASH") == false &&
                    sCreditCard.Equals("CHEQUE") == false))
                {
                    sReturn = this.createApchqreg(this.sReceiptNumber, dtTmeReceiptDate.Date, dcAmount, ref sysCalendarModule);
                    return sReturn;
                }
            }
            // Payment type codes: blank or "CASH" give "1", "CHEQUE" gives "2", "EFT" gives "8".
            // Otherwise the card's TYPE decides. "C" gives "4" for ELEC_OR_VOUCHER "E" and "3" for
            // anything else. "N" gives "5" for "E" and "6" for anything else. "F" gives "7", "D"
            // gives "8" and "G" gives "9". Any other TYPE keeps "1".
            string sPaymentType = "1";
            // The card is looked up again so its TYPE and ELEC_OR_VOUCHER are current. "EFT" is
            // tested by code before the record is looked at.
            this.arcrdmas.Clear();
            this.arcrdmas.CARD_CODE = sCreditCard;
            this.arcrdmas.Find(ref FOUND, EQ, INDEX_1);
            if (sCreditCard.Trim().Equals(string.Empty))
            {
                sPaymentType = "1";
            }
            else if (sCreditCard.Trim().Equals("CASH"))
            {
                sPaymentType = "1";
            }
            else if (sCreditCard.Trim().Equals("CHEQUE"))
            {
                sPaymentType = "2";
            }
            else if (sCreditCard.Trim().Equals("EFT"))
            {
                sPaymentType = "8";
            }
            else if (this.arcrdmas.TYPE.Equals("C"))
            {
                if (this.arcrdmas.ELEC_OR_VOUCHER.Equals("E"))
                {
                    sPaymentType = "4";
                }
                else
                {
                    sPaymentType = "3";
                }
            }
            else if (this.arcrdmas.TYPE.Equals("N"))
            {
                if (this.arcrdmas.ELEC_OR_VOUCHER.Equals("E"))
                {
                    sPaymentType = "5";
                }
                else
                {
                    sPaymentType = "6";
                }
            }
            else if (this.arcrdmas.TYPE.Equals("F"))
            {
                sPaymentType = "7";
            }
            else if (this.arcrdmas.TYPE.Equals("D"))
            {
                sPaymentType = "8";
            }
            else if (this.arcrdmas.TYPE.Equals("G"))
            {
                sPaymentType = "9";
            }
            return this.createArDepsit(this.sReceiptNumber, dcAmount, sPaymentType, ref sysCalendarModule);
        }

        /// <summary>
        /// Writes the receipt for the second worker. It posts the transaction and GL line, and the
        /// bank balance when CB is installed. Then it writes a cheque register entry (bypass with
        /// CB or CR) or a deposit slip row, and bank history last.
        /// </summary>
        private string createCashReceipt(DateTime dtTmeReceiptDate, string sTranReference, decimal dcAmount, bool bByPassDepositSlipPrint, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            // In apply-to-many mode the caller's receipt number is reused and no new number is
            // taken.
            if (bApplyToMany == true)
            {
                this.sReceiptNumber = this.sReceiptTranNumber;
            }
            else
            {
                // A new number from the "RECEIPT" sequence uses the debtor's BRANCH and
                // SALES_BRANCH.
                this.sReceiptNumber = this.GetOrderNumber(this.armaster.BRANCH, this.armaster.SALES_BRANCH, "RECEIPT", this.syscont.SYSTEM_WIDE_NOS);
                this.sReceiptTranNumber = this.sReceiptNumber;
                if (this.sReceiptNumber == string.Empty)
                {
                    return "Cannot get receipt number";
                }
            }
            string sReturn = this.createArtrans(this.sReceiptNumber, "DR", sTranReference, dtTmeReceiptDate.Date, dcAmount, ref sysCalendarModule);
            if (sReturn != string.Empty)
            {
                return sReturn;
            }
            sReturn = this.createArglint(this.sReceiptNumber, "DR", dtTmeReceiptDate.Date, this.sysbank.RECEIPTS_DISSEC, dcAmount, ref sysCalendarModule);
            if (sReturn != string.Empty)
            {
                return sReturn;
            }
            if (this.syscont.CB_INSTALL.CompareTo("Y") == 0)
            {
                sReturn = this.updateBank(dcAmount, ref sysCalendarModule);
                if (sReturn != string.Empty)
                {
                    return sReturn;
                }
            }
            // With the bypass set but neither CB nor CR installed, no cheque register entry and no
            // deposit row is written.
            if (bByPassDepositSlipPrint)
            {
                if (this.syscont.CB_INSTALL.CompareTo("Y") == 0 || this.syscont.CR_INSTALL.CompareTo("Y") == 0)
                {
                    sReturn = this.createApchqreg(this.sReceiptNumber, dtTmeReceiptDate.Date, dcAmount, ref sysCalendarModule);
                    if (sReturn != string.Empty)
                    {
                        return sReturn;
                    }
                }
            }
            else
            {
                // Deposit rows written from this path always use payment type "1".
                sReturn = this.createArDepsit(this.sReceiptNumber, dcAmount, "1", ref sysCalendarModule);
                if (sReturn != string.Empty)
                {
                    return sReturn;
                }
            }
            if (this.syscont.CB_INSTALL.CompareTo("Y") == 0)
            {
                sReturn = this.createCbhistry(this.sReceiptNumber, dtTmeReceiptDate.Date, dcAmount, ref sysCalendarModule);
                if (sReturn != string.Empty)
                {
                    return sReturn;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Finds or creates the deposit slip row for a receipt number. A row that already exists
        /// has the amount added, which is how apply-to-many receipts build up one slip.
        /// </summary>
        private string createArDepsit(string sReceiptNumber, decimal dcAmount, string sPaymentType, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            this.ardepsit.Clear();
            this.ardepsit.TRAN_NO = sReceiptNumber.TrimEnd(null);
            // A greater-or-equal search can land on a later number, so the exact number is checked
            // before adding to it.
            this.ardepsit.Find(ref FOUND, GE, INDEX_2);
            bool bFoundlocal = FOUND;
            if (bFoundlocal == true)
            {
                if (this.ardepsit.TRAN_NO.Equals(sReceiptNumber.TrimEnd(null)) == true)
                {
                    this.ardepsit.Reread();
                    this.ardepsit.AMOUNT = this.ardepsit.AMOUNT + dcAmount;
                    this.ardepsit.Save();
                    this.ardepsit.Unlock();
                }
                else
                {
                    // A row for a different number counts as not found, and a new one is created
                    // below.
                    bFoundlocal = false;
                }
            }
            string sReturn;
            if (bFoundlocal == false)
            {
                this.ardepsit.Clear();
                this.ardepsit.Reread();
                this.ardepsit.BANK_ACCOUNT = this.sysbank.BANK_CODE;
                this.ardepsit.PAYMENT_TYPE = sPaymentType;
                this.ardepsit.RECEIPT_NO = sReceiptNumber;
                this.ardepsit.BRANCH_LOCATION = this.sysbank.BRANCH;
                this.ardepsit.AMOUNT = dcAmount;
                this.ardepsit.TRAN_NO = sReceiptNumber;
                // A blank operator is replaced by the calendar module's logonUser, and the field
                // keeps that value for later rows.
                if (sNexusUser.TrimEnd(null).CompareTo(string.Empty) == 0)
                {
                    sNexusUser = sysCalendarModule.logonUser;
                }
                this.ardepsit.OPERATOR = sNexusUser.TrimEnd(null);
                this.ardepsit.EDIT_STATUS = INDEX_11;
                // Cheque deposits, type "2", copy the drawer name, bank and bank branch from the
                // debtor record.
                if (sPaymentType.Equals("2"))
                {
                    this.ardepsit.DRAWER = this.armaster.NAME;
                    this.ardepsit.BANK = this.armaster.BANK;
                    this.ardepsit.BANK_BRANCH = this.armaster.BANK_BRANCH;
                }
                // The bank record is re-read so the batch number is current, then released
                // straight after it is read.
                this.sysbank.Reread();
                this.ardepsit.BATCH_NO = this.sysbank.CURR_BATCH_NO;
                this.sysbank.Unlock();
                try
                {
                    this.ardepsit.Save();
                    this.ardepsit.Unlock();
                    sReturn = "";
                }
                catch (System.Exception ex)
                {
                    this.ardepsit.Unlock();
                    return "Error creating Ardepsit record - " + ex.Message;
                }
            }
            else
            {
                // The amount was already added to the existing row, so there is nothing more to
                // save.
                return string.Empty;
            }
            return sReturn;
        }

        /// <summary>Applies a receipt to whatever is the oldest current</summary>
        private string applyReceiptToOldest(string sReceiptNumber, DateTime dtTmeReceiptDate, decimal dcAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule, DateTime dtLogonDate)
        {
            // Walks the debtor's transactions by raise date and number, paying each eligible debit
            // until the amount runs out. Example: 150.00 against an oldest invoice owing 100 and a
            // next one owing 80 pays 100, then 50.
            if (dcAmount <= 0)
            {
                return string.Empty;
            }
            decimal dcaAmount = dcAmount;
            decimal dcAmountPaid;
            string sDebtor = this.armaster.CODE;
            string sReturn = string.Empty;
            string sTranNumber = string.Empty;
            bool bReceiptOnly = false;
            bool bIsFuture = false;
            // The walk starts from a key of 1 January 1900 and an empty number, so the first
            // greater-than search returns the debtor's earliest transaction.
            DateTime dtTmeDateRaised = new DateTime(1900, 1, 1);
            this.artrans.Clear();
            this.artrans.TRAN_NO = sReceiptNumber;
            this.artrans.Find(ref FOUND, EQ, INDEX_3);
            if (FOUND == false)
            {
                return "Receipt " + sReceiptNumber.Trim() + " not found";
            }
            // A negative receipt age makes every apply in this walk a future apply.
            bReceiptOnly = this.artrans.AGE < 0;
            while (true)
            {
                this.artrans.Clear();
                this.artrans.CENTRAL_DEBTOR = sDebtor;
                this.artrans.DATE_RAISED = dtTmeDateRaised.Date;
                this.artrans.TRAN_NO = sTranNumber;
                // Each search is keyed on the last record read, with central debtor, date and
                // number on index 5, so the GT comparison steps past it to the next one.
                this.artrans.Find(ref FOUND, GT, INDEX_5);
                // The walk ends when the search runs out or moves on to another central debtor.
                if (FOUND == false || this.artrans.CENTRAL_DEBTOR != sDebtor)
                {
                    break;
                }
                // The key is saved before the type and status checks, so skipped records still
                // move the walk forward.
                sTranNumber = this.artrans.TRAN_NO;
                dtTmeDateRaised = this.artrans.DATE_RAISED;
                // Only "DI" and "DD" debits with STATUS 5 or more and a blank SPLIT_TYPE are paid.
                if (this.artrans.TYPE != "DI" && this.artrans.TYPE != "DD")
                {
                    continue;
                }
                if (this.artrans.STATUS < 5)
                {
                    continue;
                }
                if (this.artrans.SPLIT_TYPE.Trim().Equals(string.Empty) == false)
                {
                    continue;
                }
                this.artrans.Reread();
                bIsFuture = bReceiptOnly || this.artrans.AGE < 0;
                // Outstanding is capped by the amount still left, not by the original receipt
                // amount.
                dcAmountPaid = this.artrans.NETT - this.artrans.AMOUNT_PAID - this.artrans.FUTURE_APPLY;
                if (dcAmountPaid <= 0)
                {
                    this.artrans.Unlock();
                    continue;
                }
                if (dcAmountPaid > dcAmount)
                {
                    dcAmountPaid = dcAmount;
                }
                if (bIsFuture)
                {
                    this.artrans.FUTURE_APPLY = this.artrans.FUTURE_APPLY + dcAmountPaid;
                }
                else
                {
                    this.artrans.AMOUNT_PAID = this.artrans.AMOUNT_PAID + dcAmountPaid;
                }
                this.artrans.DATE_PAID = dtTmeReceiptDate.Date;
                try
                {
                    this.artrans.Save();
                    this.artrans.Unlock();
                }
                catch (System.Exception ex)
                {
                    this.artrans.Unlock();
                    sReturn = "Error updating ARTRANS record - " + ex.Message;
                    break;
                }
                // The debit's age, salesman and commission are kept before artrans switches to the
                // receipt.
                decimal dcAge = this.artrans.AGE;
                string sSalesman = this.artrans.SALESMAN;
                decimal dcCommission = this.artrans.COMMISSION;
                if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
                {
                    sysCalendarModule.CLNDR_DOCUMENT_APPLIED(sysCalendarModule.GetDrModuleCode(), artrans.DEBTOR, artrans.TYPE, artrans.TRAN_NO);
                }
                // The receipt is found again on each pass, because artrans was moved to the debit
                // for the search.
                this.artrans.Clear();
                this.artrans.TRAN_NO = sReceiptNumber;
                this.artrans.Find(ref FOUND, EQ, INDEX_3);
                if (FOUND == false)
                {
                    sReturn = "Receipt " + sReceiptNumber.Trim() + " not found";
                    break;
                }
                this.artrans.Reread();
                // The receipt's NETT and raise date go into the payment row.
                decimal dcPaymentAmount = this.artrans.NETT;
                DateTime dtTmeDateRaised2 = this.artrans.DATE_RAISED;
                if (bIsFuture)
                {
                    this.artrans.FUTURE_APPLY = this.artrans.FUTURE_APPLY + dcAmountPaid;
                }
                else
                {
                    this.artrans.AMOUNT_PAID = this.artrans.AMOUNT_PAID + dcAmountPaid;
                }
                this.artrans.DATE_PAID = dtTmeReceiptDate.Date;
                try
                {
                    this.artrans.Save();
                    this.artrans.Unlock();
                }
                catch (System.Exception ex)
                {
                    this.artrans.Unlock();
                    sReturn = "Error updating ARTRANS record - " + ex.Message;
                    break;
                }
                // A current apply moves the amount from the debit's ageing bucket back to CURRENT,
                // in the same way as the invoice helpers.
                if (bIsFuture == false)
                {
                    this.armaster.Reread();
                    this.armaster.CURRENT = this.armaster.CURRENT + dcAmountPaid;
                    switch ((int)dcAge)
                    {
                        case 0:
                            this.armaster.CURRENT = this.armaster.CURRENT - dcAmountPaid;
                            break;
                        case 1:
                            this.armaster.OVER30 = this.armaster.OVER30 - dcAmountPaid;
                            break;
                        case 2:
                            this.armaster.OVER60 = this.armaster.OVER60 - dcAmountPaid;
                            break;
                        case 3:
                            this.armaster.OVER90 = this.armaster.OVER90 - dcAmountPaid;
                            break;
                        case 4:
                            this.armaster.OVER120 = this.armaster.OVER120 - dcAmountPaid;
                            break;
                        default:
                            this.armaster.CURRENT = this.armaster.CURRENT - dcAmountPaid;
                            break;
                    }
                    try
                    {
                        this.armaster.Save();
                        this.armaster.Unlock();
                    }
                    catch (System.Exception ex)
                    {
                        this.armaster.Unlock();
                        sReturn = "Error updating ARMASTER record - " + ex.Message;
                        break;
                    }
                }
                // Every debit paid gets its own payment row. A failure ends the walk and returns
                // that row's message.
                if (sysCalendarModule.IsCalendarPeriodBeingUsed() == false)
                {
                    sReturn = this.createArpaymnt(sReceiptNumber, sTranNumber, sSalesman, dcCommission, dtTmeReceiptDate.Date, dcPaymentAmount, dcAmountPaid, ref sysCalendarModule, dtLogonDate);
                }
                else
                {
                    sReturn = this.createArpaymnt(sReceiptNumber, sTranNumber, sSalesman, dcCommission, dtTmeDateRaised2.Date, dcPaymentAmount, dcAmountPaid, ref sysCalendarModule, dtLogonDate);
                }
                if (sReturn != string.Empty)
                {
                    break;
                }
                // The remaining amount shrinks by what was paid. At zero or below the walk stops.
                dcAmount = dcAmount - dcAmountPaid;
                if (dcAmount <= 0)
                {
                    break;
                }
            }
            // With calendar periods, once any amount has been applied, the receipt is reported to
            // the calendar once more as applied.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                if (dcAmount != dcaAmount)
                {
                    // The receipt is found again only when artrans is empty or holds a different
                    // number.
                    if (this.artrans.RECNUM == 0 || this.artrans.TRAN_NO.CompareTo(sReceiptNumber) != 0)
                    {
                        this.artrans.Clear();
                        this.artrans.TRAN_NO = sReceiptNumber;
                        this.artrans.Find(ref FOUND, EQ, INDEX_3);
                    }
                    else
                    {
                        FOUND = true;
                    }
                    if (FOUND == true)
                    {
                        sysCalendarModule.CLNDR_DOCUMENT_APPLIED(sysCalendarModule.GetDrModuleCode(), artrans.DEBTOR, artrans.TYPE, artrans.TRAN_NO);
                    }
                }
            }
            // An empty result means no error, even if no debit was paid.
            return sReturn;
        }

        /// <summary>
        /// Forwards with payment type "DR".
        /// </summary>
        private string createArpaymnt(string sReceiptNumber, string sTranNumber, string sSalesman, decimal dcCommission, DateTime dtTmeReceiptDate, decimal dcPaymentAmount, decimal dcApplyAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule, DateTime dtLogonDate)
        {
            return this.createArpaymnt(sReceiptNumber, "DR", sTranNumber, sSalesman, dcCommission, dtTmeReceiptDate.Date, dcPaymentAmount, dcApplyAmount, ref sysCalendarModule, dtLogonDate);
        }

        /// <summary>
        /// Writes one payment row linking a receipt or settlement to the transaction it paid. It
        /// sets the paid date and period and records the payment total, the amount applied, the
        /// salesman and the commission.
        /// </summary>
        private string createArpaymnt(string sReceiptNumber, string sType, string sTranNumber, string sSalesman, decimal dcCommission, DateTime dtTmeReceiptDate, decimal dcPaymentAmount, decimal dcApplyAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule, DateTime dtLogonDate)
        {
            int iPeriod = 0, iYear = 0;
            this.arpaymnt.Clear();
            this.arpaymnt.Reread();
            this.arpaymnt.RECNUM = 0;
            this.arpaymnt.DEBTOR = this.armaster.CODE;
            this.arpaymnt.BRANCH = this.armaster.BRANCH;
            this.arpaymnt.TRAN_NO = sReceiptNumber;
            this.arpaymnt.TYPE = sType;
            this.arpaymnt.INVOICE_NO = sTranNumber;
            // With calendar periods, the paid date is the later of the logon date and the given
            // date, and the calendar supplies its period and year. Example: logon on the 3rd and a
            // given date of the 5th give the 5th.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                this.arpaymnt.DATE_PAID = dtLogonDate.Date;
                if (this.arpaymnt.DATE_PAID.CompareTo(dtTmeReceiptDate.Date) < 0)
                {
                    this.arpaymnt.DATE_PAID = dtTmeReceiptDate.Date;
                }
                sysCalendarModule.CLNDR_GET_PERIOD_FOR_DATE(this.arpaymnt.DATE_PAID, ref iPeriod, ref iYear);
                this.arpaymnt.PERIOD_PAID = iPeriod;
                this.arpaymnt.YEAR_PAID = iYear;
                // The logon date is added after SPARE_STR padded to 90 characters.
                this.arpaymnt.SPARE_STR = this.arpaymnt.SPARE_STR.PadRight(90) + dtLogonDate.ToShortDateString();
            }
            else
            {
                // Without calendar periods, the given date is used with the company's DR period
                // and year.
                this.arpaymnt.DATE_PAID = dtTmeReceiptDate.Date;
                this.arpaymnt.PERIOD_PAID = this.syscont.DR_PERIOD;
                this.arpaymnt.YEAR_PAID = this.syscont.DR_FIN_YEAR;
            }
            this.arpaymnt.REFERENCE = "ETARRECEIPTS";
            // PAYMENT_TOTAL is the whole payment and INVOICE_TOTAL is the part applied in this
            // row.
            this.arpaymnt.PAYMENT_TOTAL = dcPaymentAmount;
            this.arpaymnt.INVOICE_TOTAL = dcApplyAmount;
            this.arpaymnt.INVOICE_RATE = 1;
            this.arpaymnt.PAYMENT_RATE = 1;
            this.arpaymnt.SALESMAN = sSalesman;
            this.arpaymnt.COMMISSION = dcCommission;
            this.arpaymnt.EDIT_STATUS = INDEX_11;
            try
            {
                this.arpaymnt.Save();
                this.arpaymnt.Unlock();
            }
            catch (System.Exception ex)
            {
                this.arpaymnt.Unlock();
                return "Error creating Arpaymnt record - " + ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// Posts a transaction header and lowers the debtor's balance by its amount. In
        /// apply-to-many mode it adds onto an existing header with the receipt number; otherwise it
        /// always creates a new one.
        /// </summary>
        private string createArtrans(string sTranNumber, string sType, string sTranReference, DateTime dtTmeReceiptDate, decimal dcAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            // The balance change comes first and is saved even if the header write below throws.
            this.armaster.Reread();
            // In a future DR period only FUTURE falls. Otherwise TOTAL_DUE and CURRENT both fall.
            // Example: CURRENT 500.00 less a 100.00 receipt is 400.00.
            if (sysCalendarModule.CLNDR_DR_FUT == true)
            {
                this.armaster.FUTURE = this.armaster.FUTURE - dcAmount;
            }
            else
            {
                this.armaster.TOTAL_DUE = this.armaster.TOTAL_DUE - dcAmount;
                this.armaster.CURRENT = this.armaster.CURRENT - dcAmount;
            }
            // LAST_PAID is today's date, not the receipt date.
            this.armaster.LAST_PAID = System.DateTime.Today;
            this.armaster.LAST_PAYMENT = dcAmount;
            try
            {
                this.armaster.Save();
                this.armaster.Unlock();
            }
            catch (System.Exception ex)
            {
                this.armaster.Unlock();
                return "Error updating ARMASTER record - " + ex.Message;
            }
            // +++ ARTRANS - Creating RECEIPT
            //  For cash receipts we generally create an artrans and argint that
            //  reflects the amount of the receipt. This can then be updated by
            //  the receipts - apply to invoices function.
            //  In this case we want to create the artrans for the total value of
            //  all receipts entered in the cash receipts screen so we have to
            //  see if the artrans record has already been added to.
            this.artrans.Clear();
            if (bApplyToMany == true)
            {
                this.artrans.Clear();
                this.artrans.TRAN_NO = this.sReceiptTranNumber.TrimEnd(null);
                this.artrans.Find(ref FOUND, EQ, INDEX_3); // Find Artran by Tranno - SORT BY TRAN_NO
                // With no header under the existing number yet, one is created with this amount as
                // its first share.
                if (FOUND == false)
                {
                    this.artrans.Clear();
                    this.artrans.Reread();
                    this.artrans.RECNUM = 0;
                    this.artrans.DEBTOR = this.armaster.CODE;
                    this.artrans.CENTRAL_DEBTOR = this.armaster.CENTRAL_DEBTOR;
                    this.artrans.BRANCH = this.armaster.BRANCH;
                    this.artrans.CENTRAL_BRANCH = this.armaster.BRANCH;
                    this.artrans.TRAN_NO = sTranNumber;
                    this.artrans.TYPE = sType;
                    this.artrans.DEL_NAME = sTranReference;
                    this.artrans.CUST_ORDER = sTranReference;
                    // NETT, GROSS and STATE_AMOUNT all start at the amount.
                    this.artrans.NETT = dcAmount;
                    this.artrans.GROSS = dcAmount;
                    this.artrans.STATE_AMOUNT = dcAmount;
                    if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
                    {
                        this.artrans.DATE_RAISED = sysCalendarModule.CLNDR_DR_DATE.Value.Date;
                    }
                    else
                    {
                        this.artrans.DATE_RAISED = dtTmeReceiptDate.Date;
                    }
                    this.artrans.PERIOD_RAISED = sysCalendarModule.CLENDAR_DR_PERIOD;
                    this.artrans.YEAR_RAISED = sysCalendarModule.CLENDAR_DR_FIN_YEAR;
                    this.artrans.AGE = 0;
                    // A future DR period ages the header -1 and moves it one period on, wrapping
                    // to period 1 of the next year after syscont.PERIODS.
                    if (sysCalendarModule.CLNDR_DR_FUT == true)
                    {
                        this.artrans.AGE = -1;
                        this.artrans.PERIOD_RAISED = this.artrans.PERIOD_RAISED + 1;
                        if (this.artrans.PERIOD_RAISED > this.syscont.PERIODS)
                        {
                            this.artrans.PERIOD_RAISED = 1;
                            this.artrans.YEAR_RAISED = this.artrans.YEAR_RAISED + 1;
                        }
                    }
                    this.artrans.OPERATOR = sPassedOperator;
                    this.artrans.EXCHANGE_CODE = "LOC";
                    this.artrans.INVOICE_RATE = 1;
                    this.artrans.EXPORT_DEBTOR = this.armaster.EXPORT_DEBTOR;
                    this.artrans.STATUS = 5;
                    // The surcharge is preset as already applied, so only the rest of the receipt
                    // stays open for the apply helpers.
                    if (sysCalendarModule.CLNDR_DR_FUT == true)
                    {
                        this.artrans.FUTURE_APPLY = dcSurchargeAmount;
                    }
                    else
                    {
                        this.artrans.AMOUNT_PAID = dcSurchargeAmount;
                    }
                    // Only the apply-to-many path sets ACTIVE "Y", and only when calendar periods
                    // are in use.
                    if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
                    {
                        this.artrans.ACTIVE = "Y";
                    }
                    else
                    {
                        this.artrans.ACTIVE = "N";
                    }
                    this.artrans.EDIT_STATUS = INDEX_11;
                    this.artrans.Save();
                    this.artrans.Unlock();
                }
                else
                {
                    // An existing header grows by the amount in all three totals. CUST_ORDER is
                    // filled only when it is still blank.
                    this.artrans.Reread();
                    this.artrans.NETT = this.artrans.NETT + dcAmount;
                    this.artrans.GROSS = this.artrans.GROSS + dcAmount;
                    this.artrans.STATE_AMOUNT = this.artrans.STATE_AMOUNT + dcAmount;
                    if (this.artrans.CUST_ORDER.TrimEnd(null).Equals(string.Empty))
                    {
                        this.artrans.CUST_ORDER = sTranReference;
                    }
                    this.artrans.Save();
                    this.artrans.Unlock();
                }
            }
            else
            {
                // Outside apply-to-many mode a new header is always created under sTranNumber,
                // with ACTIVE "N".
                this.artrans.Clear();
                this.artrans.Reread();
                this.artrans.RECNUM = 0;
                this.artrans.DEBTOR = this.armaster.CODE;
                this.artrans.CENTRAL_DEBTOR = this.armaster.CENTRAL_DEBTOR;
                this.artrans.BRANCH = this.armaster.BRANCH;
                this.artrans.CENTRAL_BRANCH = this.armaster.BRANCH;
                this.artrans.TRAN_NO = sTranNumber;
                this.artrans.TYPE = sType;
                this.artrans.DEL_NAME = sTranReference;
                this.artrans.NETT = dcAmount;
                this.artrans.GROSS = dcAmount;
                this.artrans.STATE_AMOUNT = dcAmount;
                this.artrans.CUST_ORDER = sTranReference;
                if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
                {
                    this.artrans.DATE_RAISED = sysCalendarModule.CLNDR_DR_DATE.Value.Date;
                }
                else
                {
                    this.artrans.DATE_RAISED = dtTmeReceiptDate.Date;
                }
                this.artrans.PERIOD_RAISED = sysCalendarModule.CLENDAR_DR_PERIOD;
                this.artrans.YEAR_RAISED = sysCalendarModule.CLENDAR_DR_FIN_YEAR;
                this.artrans.AGE = 0;
                if (sysCalendarModule.CLNDR_DR_FUT == true)
                {
                    this.artrans.AGE = -1;
                    this.artrans.PERIOD_RAISED = this.artrans.PERIOD_RAISED + 1;
                    if (this.artrans.PERIOD_RAISED > this.syscont.PERIODS)
                    {
                        this.artrans.PERIOD_RAISED = 1;
                        this.artrans.YEAR_RAISED = this.artrans.YEAR_RAISED + 1;
                    }
                }
                this.artrans.OPERATOR = sPassedOperator;
                this.artrans.EXCHANGE_CODE = "LOC";
                this.artrans.INVOICE_RATE = 1;
                this.artrans.EXPORT_DEBTOR = this.armaster.EXPORT_DEBTOR;
                this.artrans.STATUS = 5;
                if (sysCalendarModule.CLNDR_DR_FUT == true)
                {
                    this.artrans.FUTURE_APPLY = dcSurchargeAmount;
                }
                else
                {
                    this.artrans.AMOUNT_PAID = dcSurchargeAmount;
                }
                this.artrans.ACTIVE = "N";
                this.artrans.EDIT_STATUS = INDEX_11;
                this.artrans.Save();
                this.artrans.Unlock();
            }
            // Every header written here is reported to the calendar as a created DR document,
            // including added-to ones.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                sysCalendarModule.CLNDR_DOCUMENT_CREATED(sysCalendarModule.GetDrModuleCode(), this.armaster.CODE, sType, sTranNumber);
            }
            return string.Empty;
        }

        private string createArglint(string sTranNumber, string sType, DateTime dtTmeReceiptDate, string sDissection, decimal dcAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            // The dissection must exist for the debtor's branch. Its totals are saved before the
            // GL line is written.
            this.ardissec.Clear();
            this.ardissec.BRANCH = this.armaster.BRANCH;
            this.ardissec.CODE = sDissection;
            this.ardissec.Find(ref FOUND, EQ, INDEX_1);
            if (FOUND == false)
            {
                return "Dissection not found";
            }
            this.ardissec.Reread();
            if (sysCalendarModule.CLNDR_DR_FUT == true)
            {
                this.ardissec.FUTURE_SALES = this.ardissec.FUTURE_SALES + dcAmount;
            }
            else
            {
                this.ardissec.MTD_SALES = this.ardissec.MTD_SALES + dcAmount;
                this.ardissec.YTD_SALES = this.ardissec.YTD_SALES + dcAmount;
            }
            try
            {
                this.ardissec.Save();
                this.ardissec.Unlock();
            }
            catch (System.Exception ex)
            {
                this.ardissec.Unlock();
                return "Error updating ARDISSEC record - " + ex.Message;
            }
            // +++ ARGLINT
            this.arglint.Clear();
            if (bApplyToMany == true)
            {
                this.arglint.Clear();
                this.arglint.TRAN_NO = this.sReceiptTranNumber;
                this.arglint.LINE_NO = 1;
                this.arglint.Find(ref FOUND, EQ, INDEX_3); // Find ARGLINT BY TRAN_NO AND LINE_NO
                if (FOUND == false)
                {
                    this.arglint.Clear();
                    this.arglint.Reread();
                    this.arglint.RECNUM = 0;
                    this.arglint.TRAN_NO = this.sReceiptTranNumber;
                    this.arglint.LINE_NO = 1;
                    this.arglint.BRANCH = this.armaster.BRANCH;
                    this.arglint.DEBTOR = this.armaster.CODE;
                    this.arglint.DISSECTION = sDissection;
                    this.arglint.DESCRIPTION = this.ardissec.DESCRIPTION;
                    this.arglint.CREDIT_BRANCH = this.ardissec.CREDIT_BRANCH;
                    this.arglint.CREDIT_ACCOUNT = this.ardissec.CREDIT_ACCOUNT;
                    this.arglint.DEBIT_BRANCH = this.ardissec.DEBIT_BRANCH;
                    this.arglint.DEBIT_ACCOUNT = this.ardissec.DEBIT_ACCOUNT;
                    if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
                    {
                        this.arglint.DATE = sysCalendarModule.CLNDR_DR_DATE.Value.Date;
                    }
                    else
                    {
                        this.arglint.DATE = dtTmeReceiptDate.Date;
                    }
                    this.arglint.FUTURE_FLAG = (sysCalendarModule.CLNDR_DR_FUT ? "T" : "");
                    this.arglint.TYPE = sType;
                    this.arglint.OS_AMOUNT = dcAmount;
                    this.arglint.AMOUNT = dcAmount;
                    this.arglint.EXCHANGE_RATE = 1;
                    this.arglint.SOURCE = this.armaster.CODE;
                    this.arglint.EDIT_STATUS = INDEX_11;
                    this.arglint.Save();
                    this.arglint.Unlock();
                }
                else
                {
                    // An existing line grows in both OS_AMOUNT and AMOUNT.
                    this.arglint.Reread();
                    this.arglint.OS_AMOUNT = this.arglint.OS_AMOUNT + dcAmount;
                    this.arglint.AMOUNT = this.arglint.AMOUNT + dcAmount;
                    this.arglint.Save();
                    this.arglint.Unlock();
                }
            }
            else
            {
                this.arglint.Clear();
                this.arglint.Reread();
                this.arglint.RECNUM = 0;
                this.arglint.TRAN_NO = sTranNumber;
                this.arglint.LINE_NO = 1;
                this.arglint.BRANCH = this.armaster.BRANCH;
                this.arglint.DEBTOR = this.armaster.CODE;
                this.arglint.DISSECTION = sDissection;
                this.arglint.DESCRIPTION = this.ardissec.DESCRIPTION;
                this.arglint.CREDIT_BRANCH = this.ardissec.CREDIT_BRANCH;
                this.arglint.CREDIT_ACCOUNT = this.ardissec.CREDIT_ACCOUNT;
                this.arglint.DEBIT_BRANCH = this.ardissec.DEBIT_BRANCH;
                this.arglint.DEBIT_ACCOUNT = this.ardissec.DEBIT_ACCOUNT;
                if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
                {
                    this.arglint.DATE = sysCalendarModule.CLNDR_DR_DATE.Value.Date;
                }
                else
                {
                    this.arglint.DATE = dtTmeReceiptDate.Date;
                }
                this.arglint.FUTURE_FLAG = (sysCalendarModule.CLNDR_DR_FUT ? "T" : "");
                this.arglint.TYPE = sType;
                this.arglint.OS_AMOUNT = dcAmount;
                this.arglint.AMOUNT = dcAmount;
                this.arglint.EXCHANGE_RATE = 1;
                this.arglint.SOURCE = this.armaster.CODE;
                this.arglint.EDIT_STATUS = INDEX_11;
                this.arglint.Save();
                this.arglint.Unlock();
            }
            return string.Empty;
        }

        /// <summary>
        /// Adds the receipt to the bank record. A future CB period raises FUTURE_INCOME only.
        /// Otherwise MTD_INCOME and BALANCE both rise.
        /// </summary>
        private string updateBank(decimal dcAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            this.sysbank.Reread();
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                if (sysCalendarModule.CLNDR_CB_FUT == true)
                {
                    this.sysbank.FUTURE_INCOME = this.sysbank.FUTURE_INCOME + dcAmount;
                }
                else
                {
                    this.sysbank.MTD_INCOME = this.sysbank.MTD_INCOME + dcAmount;
                    this.sysbank.BALANCE = this.sysbank.BALANCE + dcAmount;
                }
            }
            else
            {
                // Without calendar periods the amount always counts as current income.
                this.sysbank.MTD_INCOME = this.sysbank.MTD_INCOME + dcAmount;
                this.sysbank.BALANCE = this.sysbank.BALANCE + dcAmount;
            }
            try
            {
                this.sysbank.Save();
                this.sysbank.Unlock();
            }
            catch (System.Exception ex)
            {
                this.sysbank.Unlock();
                return "Error updating SYSBANK record - " + ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// Records the receipt in the cheque register as income under a cheque number made from "*"
        /// and the receipt number. Example: receipt R100 gives "*R100".
        /// </summary>
        private string createApchqreg(string sTranNumber, DateTime dtTmeReceiptDate, decimal dcAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            this.apchqreg.Clear();
            this.apchqreg.Reread();
            this.apchqreg.RECNUM = 0;
            this.apchqreg.CHEQUE_NO = "*" + sTranNumber;
            this.apchqreg.TRAN_NO = sTranNumber;
            this.apchqreg.BANK_ACCOUNT = this.sysbank.BANK_CODE;
            this.apchqreg.BRANCH = this.sysbank.BRANCH;
            this.apchqreg.CREDITOR = this.armaster.CODE;
            this.apchqreg.AMOUNT = dcAmount;
            this.apchqreg.DATE_REMITTED = dtTmeReceiptDate.Date;
            // With calendar periods the period comes from the calendar's DR fields and is moved
            // one on in a future period, wrapping after syscont.PERIODS.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
            {
                this.apchqreg.PERIOD_CREATED = sysCalendarModule.CLENDAR_DR_PERIOD;
                this.apchqreg.YEAR_CREATED = sysCalendarModule.CLENDAR_DR_FIN_YEAR;
                if (sysCalendarModule.CLNDR_DR_FUT == true)
                {
                    this.apchqreg.PERIOD_CREATED = this.apchqreg.PERIOD_CREATED + 1;
                    if (this.apchqreg.PERIOD_CREATED > this.syscont.PERIODS)
                    {
                        this.apchqreg.PERIOD_CREATED = 1;
                        this.apchqreg.YEAR_CREATED = this.apchqreg.YEAR_CREATED + 1;
                    }
                }
            }
            else
            {
                // Without calendar periods the CR period and year from the company record are
                // used.
                this.apchqreg.PERIOD_CREATED = this.syscont.CR_PERIOD;
                this.apchqreg.YEAR_CREATED = this.syscont.CR_FIN_YEAR;
            }
            this.apchqreg.NAME = (string.IsNullOrEmpty(this.ReceiptDescription) ? "API Receipt" : this.ReceiptDescription);
            this.apchqreg.PRESENTED = "N";
            this.apchqreg.INC_OR_EXP = "I";
            // The batch number is read from a freshly re-read bank record, which is then released.
            this.sysbank.Reread();
            this.apchqreg.BATCH_NO = this.sysbank.CURR_BATCH_NO;
            this.sysbank.Unlock();
            this.apchqreg.SOURCE = "D";
            // OPERATOR is written only when the table has that column.
            if (this.apchqreg.Contains("OPERATOR") == true)
            {
                this.apchqreg.OPERATOR = sPassedOperator;
            }
            this.apchqreg.EDIT_STATUS = INDEX_11;
            try
            {
                this.apchqreg.Save();
                this.apchqreg.Unlock();
            }
            catch (System.Exception ex)
            {
                this.apchqreg.Unlock();
                return "Error creating Apchqreg record - " + ex.Message;
            }
            return string.Empty;
        }

        private string createCbhistry(string sTranNumber, DateTime dtTmeReceiptDate, decimal dcAmount, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            this.cbhistry.Clear();
            if (bApplyToMany == true)
            {
                this.cbhistry.Clear();
                this.cbhistry.BANK_ACCOUNT = this.sysbank.BANK_CODE;
                this.cbhistry.TRAN_NO = this.sReceiptTranNumber.TrimEnd(null);
                this.cbhistry.LINE_NO = 1;
                this.cbhistry.Find(ref FOUND, EQ, INDEX_1); // Find CBHISTRY by bank acc,tran no & line no
                if (FOUND == false)
                {
                    this.cbhistry.Clear();
                    this.cbhistry.Reread();
                    this.cbhistry.RECNUM = 0;
                    this.cbhistry.TRAN_NO = sTranNumber;
                    this.cbhistry.LINE_NO = 1;
                    this.cbhistry.BANK_ACCOUNT = this.sysbank.BANK_CODE;
                    this.cbhistry.BRANCH = this.sysbank.BRANCH;
                    this.cbhistry.DISSECTION = this.sysbank.RECEIPTS_DISSEC;
                    this.cbhistry.AMOUNT = dcAmount;
                    this.cbhistry.DESCRIPTION = (string.IsNullOrEmpty(this.ReceiptDescription) ? "API Receipt" : this.ReceiptDescription);
                    this.cbhistry.REFERENCE = "API";
                    this.cbhistry.CODE = this.armaster.CODE;
                    this.cbhistry.TYPE = "I";
                    this.cbhistry.AGE = "C";
                    // With calendar periods the CB date and period are used. A future CB period
                    // sets AGE "F" and moves one period on, wrapping after syscont.PERIODS.
                    if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
                    {
                        this.cbhistry.DATE = sysCalendarModule.CLNDR_CB_DATE.Value;
                        this.cbhistry.PERIOD = sysCalendarModule.CLENDAR_CB_PERIOD;
                        this.cbhistry.YEAR = sysCalendarModule.CLENDAR_CB_FIN_YEAR;
                        if (sysCalendarModule.CLNDR_CB_FUT == true)
                        {
                            this.cbhistry.AGE = "F";
                            this.cbhistry.PERIOD = this.cbhistry.PERIOD + 1;
                            if (this.cbhistry.PERIOD > this.syscont.PERIODS)
                            {
                                this.cbhistry.PERIOD = 1;
                                this.cbhistry.YEAR = this.cbhistry.YEAR + 1;
                            }
                        }
                    }
                    else
                    {
                        // Without calendar periods the passed date is used with the company's DR
                        // period and year.
                        this.cbhistry.DATE = dtTmeReceiptDate.Date;
                        this.cbhistry.PERIOD = this.syscont.DR_PERIOD;
                        this.cbhistry.YEAR = this.syscont.DR_FIN_YEAR;
                    }
                    this.cbhistry.BATCH_NO = this.sysbank.CURR_BATCH_NO;
                    this.cbhistry.SOURCE = "D";
                    this.cbhistry.EDIT_STATUS = INDEX_11;
                    this.cbhistry.Save();
                    this.cbhistry.Unlock();
                }
                else
                {
                    // An existing line only has its AMOUNT raised.
                    this.cbhistry.Reread();
                    this.cbhistry.AMOUNT = this.cbhistry.AMOUNT + dcAmount;
                    this.cbhistry.Save();
                    this.cbhistry.Unlock();
                }
            }
            else
            {
                this.cbhistry.Clear();
                this.cbhistry.Reread();
                this.cbhistry.RECNUM = 0;
                this.cbhistry.TRAN_NO = sTranNumber;
                this.cbhistry.LINE_NO = 1;
                this.cbhistry.BANK_ACCOUNT = this.sysbank.BANK_CODE;
                this.cbhistry.BRANCH = this.sysbank.BRANCH;
                this.cbhistry.DISSECTION = this.sysbank.RECEIPTS_DISSEC;
                this.cbhistry.AMOUNT = dcAmount;
                this.cbhistry.DESCRIPTION = (string.IsNullOrEmpty(this.ReceiptDescription) ? "API Receipt" : this.ReceiptDescription);
                this.cbhistry.REFERENCE = "API";
                this.cbhistry.CODE = this.armaster.CODE;
                this.cbhistry.TYPE = "I";
                this.cbhistry.AGE = "C";
                if (sysCalendarModule.IsCalendarPeriodBeingUsed() == true)
                {
                    this.cbhistry.DATE = sysCalendarModule.CLNDR_CB_DATE.Value;
                    this.cbhistry.PERIOD = sysCalendarModule.CLENDAR_CB_PERIOD;
                    this.cbhistry.YEAR = sysCalendarModule.CLENDAR_CB_FIN_YEAR;
                    if (sysCalendarModule.CLNDR_CB_FUT == true)
                    {
                        this.cbhistry.AGE = "F";
                        this.cbhistry.PERIOD = this.cbhistry.PERIOD + 1;
                        if (this.cbhistry.PERIOD > this.syscont.PERIODS)
                        {
                            this.cbhistry.PERIOD = 1;
                            this.cbhistry.YEAR = this.cbhistry.YEAR + 1;
                        }
                    }
                }
                else
                {
                    this.cbhistry.DATE = dtTmeReceiptDate.Date;
                    this.cbhistry.PERIOD = this.syscont.DR_PERIOD;
                    this.cbhistry.YEAR = this.syscont.DR_FIN_YEAR;
                }
                this.cbhistry.BATCH_NO = this.sysbank.CURR_BATCH_NO;
                this.cbhistry.SOURCE = "D";
                this.cbhistry.EDIT_STATUS = INDEX_11;
                this.cbhistry.Save();
                this.cbhistry.Unlock();
            }
            return string.Empty;
        }

        /// <summary>
        /// Picks the numbering procedure. SYSTEM_WIDE_NOS "N" uses per-branch numbers with an empty
        /// retail branch. Any other value, including blank, uses system-wide numbers. Callers treat
        /// an empty result as failure.
        /// </summary>
        private string GetOrderNumber(string strBranch, string strSalesBranch, string strDocType, string UseSystemWideNumbers)
        {
            string strRet = string.Empty;
            if (UseSystemWideNumbers == "N")
            {
                strRet = this.ExecuteSqlETNextBranchNumber(strDocType, strBranch, strSalesBranch, "");
            }
            else
            {
                strRet = this.ExecuteSqlETSysnumsNextNumber(strDocType);
            }
            return strRet;
        }

        /// <summary>
        /// Calls ETNextBranchNumber on the shared connection and returns its scalar result as text.
        /// </summary>
        private string ExecuteSqlETNextBranchNumber(string strDocumentType, string strDebtorCreditorHomeBranch, string strDebtorSalesBranchCreditorExpenseBranch, string strRetailModuleBranch)
        {
            string sReturnValue = string.Empty;
            string sStoredProcedure = "ETNextBranchNumber";
            try
            {
                this.dbCommandSqlStoredProcedure.Connection = this.sqlinterface.dbConnection;
                this.dbCommandSqlStoredProcedure.Parameters.Clear();
                this.dbCommandSqlStoredProcedure.CommandText = sStoredProcedure;
                this.dbCommandSqlStoredProcedure.CommandType = CommandType.StoredProcedure;
                // The branch parameters are limited to VarChar(5) and the retail branch to
                // VarChar(1).
                this.dbCommandSqlStoredProcedure.Parameters.Add("@DocumentType", System.Data.SqlDbType.VarChar, 50).Value = strDocumentType;
                this.dbCommandSqlStoredProcedure.Parameters.Add("@DebtorCreditorHomeBranch", System.Data.SqlDbType.VarChar, 5).Value = strDebtorCreditorHomeBranch;
                this.dbCommandSqlStoredProcedure.Parameters.Add("@DebtorSalesBranch#CreditorExpenseBranch", System.Data.SqlDbType.VarChar, 5).Value = strDebtorSalesBranchCreditorExpenseBranch;
                this.dbCommandSqlStoredProcedure.Parameters.Add("@RetailModuleBranch", System.Data.SqlDbType.VarChar, 1).Value = strRetailModuleBranch;
                this.dbCommandSqlStoredProcedure.Prepare();
                // Convert.ToString turns a null or DBNull result into an empty string, so a
                // missing number looks the same to callers as a failed call.
                sReturnValue = System.Convert.ToString(this.dbCommandSqlStoredProcedure.ExecuteScalar());
            }
            catch (Exception)
            {
                // An empty number is returned when the sequence cannot be read.
                sReturnValue = string.Empty;
            }

            return sReturnValue;
        }

        /// <summary>
        /// Calls ETSysnumsNextNumber with only the document type. The empty-result rule is the same
        /// as for the branch procedure.
        /// </summary>
        private string ExecuteSqlETSysnumsNextNumber(string strDocumentType)
        {
            string sReturnValue = string.Empty;
            string sStoredProcedure = "ETSysnumsNextNumber";
            try
            {
                this.dbCommandSqlStoredProcedure.Connection = this.sqlinterface.dbConnection;
                this.dbCommandSqlStoredProcedure.Parameters.Clear();
                this.dbCommandSqlStoredProcedure.CommandText = sStoredProcedure;
                this.dbCommandSqlStoredProcedure.CommandType = CommandType.StoredProcedure;
                this.dbCommandSqlStoredProcedure.Parameters.Add("@DocumentType", System.Data.SqlDbType.VarChar, 50).Value = strDocumentType;
                this.dbCommandSqlStoredProcedure.Prepare();
                sReturnValue = System.Convert.ToString(this.dbCommandSqlStoredProcedure.ExecuteScalar());
            }
            catch (Exception)
            {
                sReturnValue = string.Empty;
            }
            return sReturnValue;
        }

        /// <summary>
        /// Decimal helpers. updateSalesTax uses the two-place Round to convert tax amounts.
        /// </summary>
        internal class DecimalEx
        {
            /// <summary>
            /// Rounds to two places with halves away from zero. Example: 2.345 gives 2.35 and
            /// -2.345 gives -2.35.
            /// </summary>
            internal decimal Round(decimal Decimal)
            {
                return this.Round(Decimal, 2);
            }

            internal decimal Round(decimal Decimal, int DecimalPlaces)
            {
                return Math.Round(Decimal, DecimalPlaces, MidpointRounding.AwayFromZero);
            }

            /// <summary>
            /// Cuts a value to a number of places toward zero. Negative places return it unchanged
            /// and zero places return the whole part.
            /// </summary>
            internal decimal Truncate(decimal Decimal, int Decimal_Places)
            {
                if (Decimal_Places < 0)
                {
                    return (Decimal);
                }
                if (Decimal_Places == 0)
                {
                    return(decimal.Truncate(Decimal));
                }
                // Whole values return straight away. Otherwise the fraction is scaled, truncated
                // and scaled back. Example: 3.14159 to 2 places gives 3 + 14/100 = 3.14, and
                // -1.239 gives -1 + (-23/100) = -1.23.
                decimal ltn = decimal.Truncate(Decimal);
                if (ltn == Decimal)
                {
                    return(Decimal);
                }
                decimal fraction = Decimal - ltn;
                int places = (int)Math.Pow(10, Decimal_Places);
                return(ltn + (decimal.Truncate(fraction * places) / places));
            }

            /// <summary>
            /// Counts the significant digits after the decimal point, using the absolute value. A
            /// whole number gives 0.
            /// </summary>
            internal int DecimalPlaces(decimal Decimal)
            {
                Decimal = Math.Abs(Decimal);
                decimal fraction = Decimal - decimal.Truncate(Decimal);
                if (fraction == 0)
                {
                    return(0);
                }
                // Example with a "." separator: 2.5000 leaves fraction 0.5000. Its text "0.5000"
                // loses the leading "0", the ".", and the trailing zeros, leaving "5", so the
                // result is 1.
                return(fraction.ToString().TrimStart(new char[] { '0' }).TrimStart(new char[] { '.' }).TrimEnd(new char[] { '0' }).Length);
            }
        }

    }

}
