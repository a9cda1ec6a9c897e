/*
 * Keeps the per-run state of an accounting calendar: numeric and two-letter module codes, period,
 * year and date fields per module, and arrays indexed directly by module number. Both constructors
 * build one data-access object and share it among four repositories. They then, in a fixed order,
 * set the module dates to the logon date, read syscont, reset the per-run counters and messages,
 * and cache whether calendar periods are in use. In-memory lists record AR, AP and CB documents
 * created or applied during the run, keyed by fixed-width padded strings, with lookups that return
 * 1-based positions. The delay-record methods need CLNDR_INITIALISE to have stored a program name
 * first. They write period-closing or period-ending tracking rows through the repository, retry on
 * duplicate keys, and report through return codes, CLNDR_RET_MSG and CLNDR_FATAL_ERR.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using DataIntegration;
using SYCLDMOD.Models;
using SYCLDMOD.Repositories;
using Brarara;

namespace SYCLDMOD
{
	public partial class SYCLDMOD
	{
        const string SYCLDMOD_STORED_PROC_SCRIPT_FILENAME = "SYCLDMOD_InsertDatePeriod.sql";
        const string SYSMDULE_STORED_PROC_SCRIPT_FILENAME = "SYSMDULE_insert_modules.sql";

        public const Int32 CLNDR_NUM_OF_MDLS = 25;
        /// <summary>
        /// Length of every per-module array below. Those arrays are indexed directly by module code
        /// number, so a module number must stay below 50 to be a valid index.
        /// </summary>
        public const Int32 CLNDR_MAX_MDLS = 50;

        /*
         CLNDR_MAX_DOCS_CRT & CLNDR_MAX_DOCS_APP are zero based

         */
		private const Int32 CLNDR_MAX_DOCS_CRT = 1000;
		private const Int32 CLNDR_REAGE_ALL = 0;
		/// <summary>
		/// Capacity of each applied-document list. Once a list holds this many entries, further
		/// documents are silently not recorded.
		/// </summary>
		private const Int32 CLNDR_MAX_DOCS_APP = 1000;
        /// <summary>
        /// SQL Server error number for a primary key or unique constraint violation.
        /// CreateAndSaveSysMdTrkRecord treats it as a reason to retry rather than fail.
        /// </summary>
        private const Int32 DUPLICATE_RECORD_ERROR_CODE = 2627;

        /// <summary>
        /// Results of Clndr_Check_Cb_Dr_Periods, the same codes CLNDR_CHECK_DR_CB_PERIODS returns:
        /// AR more than 1 ahead of CB, CB more than 1 ahead of AR, AR period closed, CB period closed.
        /// </summary>
        public enum EStOpnPer { Dr = 1, Cb = 2, Bot = 3, Cb_And_Dr = 4 }

        // Module Codes
        public const Int32 CLNDR_GL_MDL_CODE = 1;
		public const Int32 CLNDR_CB_MDL_CODE = 2;
		public const Int32 CLNDR_AR_MDL_CODE = 3;
		/// <summary>
		/// DR shares number 3 with AR, so a switch on module number can list only one of the two;
		/// CLNDR_STORE_STARTED_YEAR_PERIOD uses the DR name.
		/// </summary>
		public const Int32 CLNDR_DR_MDL_CODE = 3;
		public const Int32 CLNDR_CR_MDL_CODE = 4;
		/// <summary>
		/// CR shares number 4 with AP, so both names select the same array slot and the same switch
		/// case.
		/// </summary>
		public const Int32 CLNDR_AP_MDL_CODE = 4;
		public const Int32 CLNDR_SA_MDL_CODE = 5;
		public const Int32 CLNDR_JC_MDL_CODE = 6;
		public const Int32 CLNDR_PR_MDL_CODE = 7;
		public const Int32 CLNDR_FA_MDL_CODE = 8;
		public const Int32 CLNDR_PC_MDL_CODE = 9;

        // Errors
        public const Int32 CLNDR_ERR_A_AH_B = 1;
		public const Int32 CLNDR_ERR_B_AH_A = 2;
		public const Int32 CLNDR_ERR_A_PC_AH_B = 3;
		public const Int32 CLNDR_ERR_B_PC_AH_A = 4;
		public const Int32 CLNDR_ERR_A_1AH_B = 5;
		public const Int32 CLNDR_ERR_B_1AH_A = 6;
		public const Int32 CLNDR_ERR_A_PC_1AH_B = 7;
		public const Int32 CLNDR_ERR_B_PC_1AH_A = 8;
        public const Int32 CLNDR_ERR_DATE = 9;

        // Module Codes indexed in arrays in this class
		public const String CLNDR_GL_MDL_CHAR_CODE = "GL";
		public const String CLNDR_CB_MDL_CHAR_CODE = "CB";
		/// <summary>
		/// DR and AR map to the same two-letter code "AR", so the document lists below treat debtor
		/// and AR documents as one list.
		/// </summary>
		public const String CLNDR_DR_MDL_CHAR_CODE = "AR";
		public const String CLNDR_AR_MDL_CHAR_CODE = "AR";
		/// <summary>
		/// CR and AP both map to "AP", so creditor documents share the AP created and applied
		/// lists.
		/// </summary>
		public const String CLNDR_CR_MDL_CHAR_CODE = "AP";
		public const String CLNDR_AP_MDL_CHAR_CODE = "AP";
		public const String CLNDR_SA_MDL_CHAR_CODE = "SA";
		public const String CLNDR_JC_MDL_CHAR_CODE = "JC";
		public const String CLNDR_PR_MDL_CHAR_CODE = "PR";
		public const String CLNDR_FA_MDL_CHAR_CODE = "FA";
		public const String CLNDR_PC_MDL_CHAR_CODE = "PC";
        public const String CLNDR_PO_MDL_CHAR_CODE = "PO";

        // Stock Module update flag
        public const String CLNDR_SMBKG_UPD_FLG_SUBM = "S";
        public const String CLNDR_SMBKG_UPD_FLG_PROC = "Y";

        public int CLENDAR_CB_FIN_YEAR;
		public int CLENDAR_CB_PERIOD;
		public int CLENDAR_CR_FIN_YEAR;
		public int CLENDAR_CR_PERIOD;
		public int CLENDAR_DR_FIN_YEAR;
		public int CLENDAR_DR_PERIOD;
		public int CLENDAR_FA_PERIOD;
		public int CLENDAR_FA_FIN_YEAR;
		public int CLENDAR_GL_FIN_YEAR;
		public int CLENDAR_GL_PERIOD;
		public int CLENDAR_JC_FIN_YEAR;
		public int CLENDAR_JC_PERIOD;
		public int CLENDAR_PC_FIN_YEAR;
		public int CLENDAR_PC_PERIOD;
		public int CLENDAR_PR_FIN_YEAR;
		public int CLENDAR_PR_PERIOD;
		public int CLENDAR_SA_FIN_YEAR;
		public int CLENDAR_SA_PERIOD;

        // need for calendar_options
        public int CLENDAR_SO_PERIOD;
        public int CLENDAR_SO_FIN_YEAR;
        public int CLENDAR_SQ_PERIOD;
        public int CLENDAR_SQ_FIN_YEAR;
		// for po crt date
		public int CLENDAR_PO_PERIOD;
		public int CLENDAR_PO_FIN_YEAR;
        // Need for Calendar Options
        public Boolean CLNDR_CB_FUT;
        public Boolean CLNDR_CR_FUT;
        public Boolean CLNDR_DR_FUT;
        public Boolean CLNDR_FA_FUT;
        public Boolean CLNDR_GL_FUT;
        public Boolean CLNDR_JC_FUT;
        public Boolean CLNDR_OP_FUT;
        public Boolean CLNDR_SA_FUT;
        public Boolean CLNDR_PC_FUT;
        public Boolean CLNDR_PR_FUT;

        // for credittrans unaged credit transfers auditing 
        private Int32 AR_DOC_CRT_CNT;
		/// <summary>
		/// Each count is the number of filled slots at the front of the matching array below. The
		/// lookups scan only that many slots, and CLNDR_INITIALISE_VARIABLES sets all counts back
		/// to zero without clearing the arrays, which hides the old entries.
		/// </summary>
		private Int32 AR_DOC_APP_CNT;
		private Int32 AP_DOC_CRT_CNT;
		private Int32 AP_DOC_APP_CNT;
		private Int32 CB_DOC_CRT_CNT;
		// for CP_DATES
		public DateTime? CLNDR_CP_START_DATE;
		/// <summary>
		/// CLNDR_INIT_PERIOD_DATES sets these current-period and next-period bounds back to null.
		/// </summary>
		public DateTime? CLNDR_CP_END_DATE;
		public DateTime? CLNDR_NP_END_DATE;
		public DateTime? CLNDR_NP_START_DATE;

        // for PA_DATES
		public DateTime? CLNDR_PA_START_DATE;
		public DateTime? CLNDR_PA_END_DATE;

        // for CLNDR_DATES
		public DateTime? CLNDR_CB_DATE;
		/// <summary>
		/// These module dates, together with CLNDR_CB_DATE above, start at the logon date through
		/// InitialiseModuleDates.
		/// </summary>
		public DateTime? CLNDR_PR_DATE;
		public DateTime? CLNDR_CR_DATE;
		public DateTime? CLNDR_FA_DATE;
		public DateTime? CLNDR_SA_DATE;
		public DateTime? CLNDR_DR_DATE;
		public DateTime? CLNDR_PC_DATE;
		public DateTime? CLNDR_GL_DATE;
		public DateTime? CLNDR_JC_DATE;

        /// <summary>
        /// Named true value that a caller can pass as the refreshSyscont argument of
        /// CLNDR_STORE_STARTED_YEAR_PERIOD to force syscont to be read again.
        /// </summary>
        public const Boolean CLNDR_REFRESH_SYSCONT = true;
		public const Boolean CLNDR_ALLOW_FUTURE = true;

        // Globals

		public Boolean CLNDR_FATAL_ERR;
		public Boolean CLNDR_PERIODS_SET;
		public Boolean CLNDR_INITIALISED;
		public Boolean CLNDR_HALT_AT_JS;
		public Boolean CLNDR_CREATE_DELAY_EOP;
		public Boolean USE_CALENDAR_PERIOD;
		 
		public Int32 CLNDR_RET_INT;
		/// <summary>
		/// CLNDR_CREATE_DELAY_COP_RECORD sets this to the module number it last worked on, before
		/// any validation runs.
		/// </summary>
		public Int32 CLNDR_LAST_DELAY_EOP_MDL_CODE;
		/// <summary>
		/// CLNDR_CREATE_DELAY_EOP_RECORD_IGNR_CLSNG passes this value (1) to the internal create
		/// call, whereas CLNDR_CREATE_DELAY_EOP_RECORD passes 0.
		/// </summary>
		public readonly Int32 CLNDR_CLOSING_STAT_CODE = 1;
		
		private Boolean CLNDR_UPD_DOCS_CRT = true;
		
		public String CLNDR_MAIN_PROG;
		public String CLNDR_PROG_MDL;
		public String CLNDR_PROG_NAME;
		public String CLNDR_PROG_VER;
		/// <summary>
		/// CLNDR_RET_MSG and CLNDR_RET_MSG0 must stay non-null, because CLNDR_RET_MSGS trims both;
		/// CLNDR_INITIALISE_VARIABLES sets them to empty during construction.
		/// </summary>
		public String CLNDR_RET_MSG;
		public String CLNDR_RET_MSG0;
		public String CLNDR_USER_NAME{get;set;}

		/// <summary>
		/// Fixed-size lists of composite document keys, one pair per module for created and applied
		/// documents plus one for CB created documents. Only the first count entries are
		/// meaningful.
		/// </summary>
		private String[] AR_DOCS_CREATED = new String[CLNDR_MAX_DOCS_CRT];
		private String[] AR_DOCS_APPLIED = new String[CLNDR_MAX_DOCS_APP];
		private String[] AP_DOCS_CREATED = new String[CLNDR_MAX_DOCS_CRT];
		private String[] AP_DOCS_APPLIED = new String[CLNDR_MAX_DOCS_APP];
		private String[] CB_DOCS_CREATED = new String[CLNDR_MAX_DOCS_CRT];
        // Note: DateTime? = Nullable<DateTime>
        // What this means is that even though the array is of type Nullable<DateTime>
        // the elements in the array may be set to null

        private Nullable<DateTime>[] CLNDR_MDL_FUT_BASED_DATE = new DateTime?[CLNDR_MAX_MDLS];
        public Int32[] CLNDR_DELAY_EOP_ERR_COUNT = new int[CLNDR_MAX_MDLS];
		public Int32[] CLNDR_DELAY_EOP_INST = new int[CLNDR_MAX_MDLS];
		/// <summary>
		/// For each module number, CreateAndSaveSysMdTrkRecord stores the saved tracking row's
		/// recnum here and its instance number in CLNDR_DELAY_EOP_INST.
		/// CLNDR_CREATE_DELAY_COP_RECORD zeroes both first, so a failed call leaves zeros.
		/// </summary>
		public Int32[] CLNDR_DELAY_EOP_RECORD = new int[CLNDR_MAX_MDLS];
		/// <summary>
		/// Set true for a module by CLNDR_STORE_STARTED_YEAR_PERIOD_INT and cleared for all modules
		/// by CLNDR_INITIALISE_VARIABLES.
		/// </summary>
		public Boolean[] CLNDR_CHECK_AND_REAGE = new Boolean[CLNDR_MAX_MDLS];
		public Boolean[] CLNDR_DELAYED_MDL_EOP = new Boolean[CLNDR_MAX_MDLS];
		public Int32[] CLNDR_MDL_FIN_YEAR = new Int32[CLNDR_MAX_MDLS];
		public Int32[] CLNDR_MDL_C_PERIOD = new Int32[CLNDR_MAX_MDLS];
		public Int32[] CLNDR_MDL_C_FIN_YEAR = new Int32[CLNDR_MAX_MDLS];
		public Int32[] CLNDR_MDL_PERIOD_L = new Int32[CLNDR_MAX_MDLS];
		public Int32[] CLNDR_MDL_FIN_YEAR_L = new Int32[CLNDR_MAX_MDLS];
		public Int32[] CLNDR_MDL_PERIOD = new Int32[CLNDR_MAX_MDLS];
		public Int32[] CLNDR_MDL_PERIOD_DIFF = new Int32[CLNDR_MAX_MDLS];
		/// <summary>
		/// Holds year * 100 + period for each module, as written by
		/// CLNDR_STORE_STARTED_YEAR_PERIOD_INT.
		/// </summary>
		public Int32[] CLNDR_MDL_STARTED_YEAR_PERIOD = new Int32[CLNDR_MAX_MDLS];
		public Int32[] CLNDR_MDL_STATUS = new Int32[CLNDR_MAX_MDLS];
		public Decimal modulePeriod;// Changed to decimal to ensure consistency with Syscont, as the logic is the same
        public Decimal moduleYear;// Changed to decimal to ensure consistency with Syscont, as the logic is the same
        public EtLogTrace logTrace;
		public Syscont syscont;
		public String logonUser;
        public DateTime logonDate;
        #region Private vars
        private readonly sql sqlDataAccessLayer;
        private readonly SysClndrRepository sysClndrRepo;
        private readonly SyscontRepository syscontRepo;
        private readonly SysModuleTrackRepository sysMdTrkRepo;
        private readonly SysMduleRepostitory sysMduleRepo;
        private Boolean shouldTryInsertingSysclndrData = true;
        /// <summary>
        /// Null until IsCalendarPeriodBeingUsed first reads the syscont setting. After that it
        /// caches the answer, so later changes to the setting are not seen by this instance.
        /// </summary>
        private Boolean? UseCalendarPeriod;
        #endregion

        /// <summary>
        /// Builds the data layer from the user name alone and hands the same object to all four
        /// repositories. The setup calls that follow must run after the repositories exist, because
        /// reading syscont and the calendar-period flag go through syscontRepo.
        /// </summary>
        public SYCLDMOD(String logonUser, DateTime logonDate)
        {
            this.logonUser = logonUser;
            this.CLNDR_USER_NAME = logonUser;
            this.logonDate = logonDate;
            
            // One data-access object is shared, so every repository call in this instance goes
            // through the same layer and user.
            sqlDataAccessLayer = new sql(this.logonUser);          
            syscontRepo = new SyscontRepository(sqlDataAccessLayer);
            sysMduleRepo = new SysMduleRepostitory(sqlDataAccessLayer);
            sysClndrRepo = new SysClndrRepository(sqlDataAccessLayer);
            sysMdTrkRepo = new SysModuleTrackRepository(sqlDataAccessLayer);
            InitialiseModuleDates();
            ReadSyscontValues();
            InitialiseGlobalVariables();
            CLNDR_INITIALISE_VARIABLES();
            USE_CALENDAR_PERIOD = IsCalendarPeriodBeingUsed();
        }

        /// <summary>
        /// Same setup as the other constructor, but takes its database connection from the caller.
        /// Only the connection string of sqlConnection is read; a new SqlConnection is built from
        /// it for the data layer, and that layer is told not to show message boxes.
        /// </summary>
        public SYCLDMOD(String logonUser, DateTime logonDate, SqlConnection sqlConnection)
        {
            this.logonUser = logonUser;
            this.CLNDR_USER_NAME = logonUser;
            this.logonDate = logonDate;
            SqlConnection sqlConn = new SqlConnection { ConnectionString = sqlConnection.ConnectionString };
            sqlDataAccessLayer = new sql(sqlConn, logonUser)
            {
                ShowMessageBoxes = false
            };
            syscontRepo = new SyscontRepository(sqlDataAccessLayer);
            sysMduleRepo = new SysMduleRepostitory(sqlDataAccessLayer);
            sysClndrRepo = new SysClndrRepository(sqlDataAccessLayer);
            sysMdTrkRepo = new SysModuleTrackRepository(sqlDataAccessLayer);
            InitialiseModuleDates();
            ReadSyscontValues();
            InitialiseGlobalVariables();
            CLNDR_INITIALISE_VARIABLES();
            USE_CALENDAR_PERIOD = IsCalendarPeriodBeingUsed();
        }

        /// <summary>
        /// Joins the two message fields. If MSG0 is blank, MSG is returned alone; if MSG is blank,
        /// MSG0 is returned alone; otherwise they are joined as MSG0 - MSG. For example, "Cannot
        /// insert data" and "Bad year" give "Cannot insert data - Bad year". Trailing spaces are
        /// removed in every case.
        /// </summary>
        public String CLNDR_RET_MSGS
        {
            get
            {
                if (CLNDR_RET_MSG0.Trim().CompareTo(String.Empty) == 0)
                {
                    return CLNDR_RET_MSG.TrimEnd();
                }
                else if(CLNDR_RET_MSG.TrimEnd().CompareTo(String.Empty) == 0)
				{
                    return CLNDR_RET_MSG0.TrimEnd();
                }
                else
				{
                    return CLNDR_RET_MSG0.TrimEnd() + " - " + CLNDR_RET_MSG.TrimEnd();
                }
                
            }
        }

        /// <summary>
        /// Only the nine module date fields are set here. The PO, SO and SQ period and year fields
        /// have no matching date field.
        /// </summary>
        private void InitialiseModuleDates()
        {
            CLNDR_CB_DATE = logonDate;
			CLNDR_CR_DATE = logonDate;
			CLNDR_DR_DATE = logonDate;
			CLNDR_FA_DATE = logonDate;
			CLNDR_GL_DATE = logonDate;
			CLNDR_JC_DATE = logonDate;
			CLNDR_PC_DATE = logonDate;
			CLNDR_PR_DATE = logonDate;
			CLNDR_SA_DATE = logonDate;
        }

        /// <summary>
        /// Linear search of the AR or AP created list for the composite key of owner, type and
        /// number. It returns the 1-based position of the match, or 0 when the list is empty, there
        /// is no match, or the module code is neither "AR" nor "AP". For example, with three
        /// entries and a match in slot index 1, it returns 2.
        /// </summary>
        public Int32 CLNDR_IN_DOCUMENTS_CREATED(string moduleCode, string documentOwner, string documentType, string documentNumber)
        {
            Int32 i = 0;
            if (moduleCode == CLNDR_AR_MDL_CHAR_CODE)
            {
                if (AR_DOC_CRT_CNT == 0)
                {
                    return i;
                }
                // The do-while body runs at least once, which is safe only because an empty list
                // has already returned 0 above.
                do
                {
                    i++;
                    // The key is rebuilt on every pass. It must be built exactly as in
                    // CLNDR_DOCUMENT_CREATED, or stored entries will never match.
                    if (AR_DOCS_CREATED[i - 1] == getDocumentFullName(documentOwner, documentType, documentNumber))
                    {
                        return i;
                    }
                } while (i < AR_DOC_CRT_CNT);
                return 0;
            }
            if (moduleCode == CLNDR_AP_MDL_CHAR_CODE)
            {
                if (AP_DOC_CRT_CNT == 0)
                {
                    return i;
                }
                do
                {
                    i++;
                    if (AP_DOCS_CREATED[i - 1] == getDocumentFullName(documentOwner, documentType, documentNumber))
                    {
                        return i;
                    }
                } while (i < AP_DOC_CRT_CNT);
                return 0;

            }
            return 0;
        }
        /// <summary>
        /// Same search as CLNDR_IN_DOCUMENTS_CREATED, but over the applied lists and their counts:
        /// a 1-based position, or 0 when the document is not found or the module is not "AR" or
        /// "AP".
        /// </summary>
        public Int32 CLNDR_IN_DOCUMENTS_APPLIED(string moduleCode, String documentOwner, String documentType, String documentNumber)
        {

            Int32 i = 0;
            if (moduleCode == CLNDR_AR_MDL_CHAR_CODE)
            {
                if (AR_DOC_APP_CNT == 0)
                {
                    return i;
                }
                do
                {
                    i++;
                    if (AR_DOCS_APPLIED[i - 1] == getDocumentFullName(documentOwner, documentType, documentNumber))
                    {
                        return i;
                    }
                } while (i < AR_DOC_APP_CNT);
                return 0;

            }
            if (moduleCode == CLNDR_AP_MDL_CHAR_CODE)
            {
                if (AP_DOC_APP_CNT == 0)
                {
                    return i;
                }
                do
                {
                    i++;
                    if (AP_DOCS_APPLIED[i - 1] == getDocumentFullName(documentOwner, documentType, documentNumber))
                    {
                        return i;
                    }
                } while (i < AP_DOC_APP_CNT);
                return 0;

            }
            return 0;
        }
        /// <summary>
        /// Appends the document's key to the AR or AP created list unless it is already there.
        /// Nothing is recorded when the module code is neither "AR" nor "AP", or when the list
        /// already holds CLNDR_MAX_DOCS_CRT entries.
        /// </summary>
        public void CLNDR_DOCUMENT_CREATED(string moduleCode, string documentOwner, string documentType, string documentNumber)
        {
            if (CLNDR_IN_DOCUMENTS_CREATED(moduleCode, documentOwner, documentType, documentNumber) > 0)
            {
                return;
            }
            if (moduleCode == CLNDR_AR_MDL_CHAR_CODE)
            {
                // Capacity check: with 1000 entries, 1000 + 1 > 1000 returns without storing, and
                // no message or error is raised.
                if (AR_DOC_CRT_CNT + 1 > CLNDR_MAX_DOCS_CRT)
                {
                    return;
                }
                // The count is raised first, so count - 1 is the zero-based slot of the new entry;
                // with an empty list the first key goes into slot 0.
                AR_DOC_CRT_CNT++;
                AR_DOCS_CREATED[AR_DOC_CRT_CNT - 1] = getDocumentFullName(documentOwner, documentType, documentNumber);
            }
            if (moduleCode == CLNDR_AP_MDL_CHAR_CODE)
            {
                if (AP_DOC_CRT_CNT + 1 > CLNDR_MAX_DOCS_CRT)
                {
                    return;
                }
                AP_DOC_CRT_CNT++;
                AP_DOCS_CREATED[AP_DOC_CRT_CNT - 1] = getDocumentFullName(documentOwner, documentType, documentNumber);
            }
        }
        /// <summary>
        /// Records a document as applied only if it is not already in this module's created list or
        /// its applied list. A document created in this run therefore never enters the applied
        /// list.
        /// </summary>
        public void CLNDR_DOCUMENT_APPLIED(string moduleCode, string documentOwner, string documentType, string documentNumber)
        {
            if (CLNDR_IN_DOCUMENTS_CREATED(moduleCode, documentOwner, documentType, documentNumber) > 0)
            {
                return;
            }
            if (CLNDR_IN_DOCUMENTS_APPLIED(moduleCode, documentOwner, documentType, documentNumber) > 0)
            {

                return;
            }
            if (moduleCode == CLNDR_AR_MDL_CHAR_CODE)
            {

                // Same silent limit as the created lists: at CLNDR_MAX_DOCS_APP entries, new
                // applied documents are dropped.
                if (AR_DOC_APP_CNT + 1 > CLNDR_MAX_DOCS_APP)
                {
                    return;
                }
                AR_DOC_APP_CNT++;
                AR_DOCS_APPLIED[AR_DOC_APP_CNT - 1] = getDocumentFullName(documentOwner, documentType, documentNumber);

            }
            if (moduleCode == CLNDR_AP_MDL_CHAR_CODE)
            {
                if (AP_DOC_APP_CNT + 1 > CLNDR_MAX_DOCS_APP)
                {
                    return;
                }
                AP_DOC_APP_CNT++;
                AP_DOCS_APPLIED[AP_DOC_APP_CNT - 1] = getDocumentFullName(documentOwner, documentType, documentNumber);

            }
        }
        /// <summary>
        /// Linear search of the single CB created list, using the six-field bank key. It returns
        /// the 1-based position of the match, or 0 when the list is empty or there is no match.
        /// </summary>
        public Int32 CLNDR_CB_IN_DOCUMENTS_CREATED(string documentBank, string documentSource, string documentOwner, string documentType, string documentDissection, string documentNumber)
        {
            Int32 i = 0;
            if (CB_DOC_CRT_CNT == 0)
            {
                return i;
            }
            do
            {
                i++;
                if (CB_DOCS_CREATED[i - 1] == getBankDocumetFullName(documentBank, documentSource, documentOwner, documentType, documentDissection, documentNumber))
                {
                    return i;
                }
            } while (i < CB_DOC_CRT_CNT);
            return 0;
        }
        /// <summary>
        /// Adds the bank document's key once. Duplicates and anything past CLNDR_MAX_DOCS_CRT
        /// entries are ignored without a message.
        /// </summary>
        public void CLNDR_CB_DOCUMENT_CREATED(string documentBank, string documentSource, string documentOwner, string documentType, string documentDissection, string documentNumber)
        {
            if (CLNDR_CB_IN_DOCUMENTS_CREATED(documentBank, documentSource, documentOwner, documentType, documentDissection, documentNumber) > 0)
            {
                return;
            }
            if (CB_DOC_CRT_CNT + 1 > CLNDR_MAX_DOCS_CRT)
            {
                return;
            }
            CB_DOC_CRT_CNT++;
            CB_DOCS_CREATED[CB_DOC_CRT_CNT - 1] = getBankDocumetFullName(documentBank, documentSource, documentOwner, documentType, documentDissection, documentNumber);
        }
        /// <summary>
        /// Builds a fixed-width key: bank padded to 5, source to 1, owner to 10, type to 1,
        /// dissection to 10, then the number with trailing spaces removed. PadRight never shortens
        /// its input, so an overlong field shifts the later fields. Every argument must be
        /// non-null, because each one has a method called on it.
        /// </summary>
        private String getBankDocumetFullName(String documentBank, String documentSource, String documentOwner, String documentType, String documentDissection, String documentNumber)
        {
            return (documentBank.PadRight(5,' ') +
				documentSource.PadRight(1, ' ') +
				documentOwner.PadRight(10, ' ') +
				documentType.PadRight(1, ' ') +
				documentDissection.PadRight(10, ' ') +
				documentNumber.TrimEnd());
        }
        /// <summary>
        /// Builds a key from owner padded to 10, type padded to 2 and the number with trailing
        /// spaces removed. For example, owner "C01", type "IN" and number "123  " give "C01"
        /// followed by seven spaces, then "IN123".
        /// </summary>
        private String getDocumentFullName(String documentOwner, String documentType, String documentNumber)
        {
            return ((documentOwner.PadRight(10, ' ') +
				documentType.PadRight(2, ' ') +
				documentNumber.TrimEnd()));
        }
        /// <summary>
        /// Clears only the current-period and next-period bounds; the PA dates are left as they
        /// are.
        /// </summary>
        public void CLNDR_INIT_PERIOD_DATES()
        {
            CLNDR_CP_START_DATE = null;
			CLNDR_CP_END_DATE = null;
			CLNDR_NP_START_DATE = null;
			CLNDR_NP_END_DATE = null;
        }

        /// <summary>
        /// Returns true only if every required stored procedure exists. The two calendar procedures
        /// are always checked, plus the fix-up procedures for AR (number 3, also DR), AP (4, also
        /// CR), CB or SA. The loop stops at the first missing one. "P" is the SQL Server object
        /// type for a stored procedure.
        /// </summary>
        public Boolean CLNDR_SPROCS_EXIST(Int32 moduleCodeNumber)
        {
            List<String> sprocs = new List<String>();

            sprocs.Add("CalendarInsertDatePeriod");
            sprocs.Add("ET_SYSMDULEInsertModuleCodes");

            if (moduleCodeNumber == CLNDR_AR_MDL_CODE)
            {
                sprocs.Add("ETEopAR_Fix_Balances");
                sprocs.Add("ETARFIXMAS_DELETE_BLANK_ARTRANS");
                sprocs.Add("ETEopAR_Fix_Master_Balances");
                sprocs.Add("ETEopAR_Fix_Dissec_Balances");
            }
            else if (moduleCodeNumber == CLNDR_AP_MDL_CODE)
            {
                sprocs.Add("ETEopAP_Fix_Balances");
                sprocs.Add("ETEopAP_Fix_Master_Balances");
                sprocs.Add("ETEopAP_Fix_Dissec_Balances");
            }
            else if (moduleCodeNumber == CLNDR_CB_MDL_CODE)
            {
                sprocs.Add("ETEopCB_Fix_Balances");
                sprocs.Add("ETEopCB_Fix_SYSBANK_Balances");
                sprocs.Add("ETEopCB_Fix_Dissec_Balances");
            }
            else if (moduleCodeNumber == CLNDR_SA_MDL_CODE)
            {
                sprocs.Add("ETEopSA_Fix_Stock_Ageing");
            }

            foreach (string sproc in sprocs)
            {
                if (!sqlDataAccessLayer.DoesSqlObjectExists(sproc, "P"))
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Must be called before any delay-record method, since those return -99 while
        /// CLNDR_PROG_NAME is empty. Names are stored in upper case. An empty mainProgram falls
        /// back to the program name, and mainProgram must be non-null for the comparison and
        /// ToUpper to work.
        /// </summary>
        public void CLNDR_INITIALISE(String programName, String programVersion, String moduleCode, String mainProgram)
        {
            CLNDR_PROG_NAME = programName.ToUpper();
            CLNDR_PROG_VER = programVersion;
            CLNDR_PROG_MDL = moduleCode.ToUpper();
            CLNDR_MAIN_PROG = mainProgram == "" ? programName.ToUpper() : mainProgram.ToUpper();
            CLNDR_INITIALISED = true;
        }
        /// <summary>
        /// Returns false for a module number below 1 or above 50, and for any number without a case
        /// in the switch. The switch covers the nine module numbers 1 to 9; DR stands for AR and CR
        /// for AP. On success it stores that module's syscont period and year as its started
        /// year-period.
        /// </summary>
        public Boolean CLNDR_STORE_STARTED_YEAR_PERIOD(Boolean refreshSyscont, int moduleCodeNumber)
        {
            if (moduleCodeNumber < CLNDR_GL_MDL_CODE || moduleCodeNumber > CLNDR_MAX_MDLS)
            {
                return false;
            }
            // When refreshSyscont is true, syscont is read again before its period and year are
            // taken; otherwise the values loaded at construction or on the last refresh are used.
            if (refreshSyscont) ReadSyscontValues(); // Non-Fatal error if cannot read Syscont

            Int32 period;
            Int32 year;
            switch (moduleCodeNumber)
            {
                case CLNDR_GL_MDL_CODE: period = (Int32)syscont.GlPeriod; year = (Int32)syscont.GlFinancialYear; break;
                case CLNDR_CB_MDL_CODE: period = (Int32)syscont.CbPeriod; year = (Int32)syscont.CbFinancialYear; break;
                case CLNDR_DR_MDL_CODE: period = (Int32)syscont.DrPeriod; year = (Int32)syscont.DrFinancialYear; break;
                case CLNDR_CR_MDL_CODE: period = (Int32)syscont.CrPeriod; year = (Int32)syscont.CrFinancialYear; break;
                case CLNDR_SA_MDL_CODE: period = (Int32)syscont.SaPeriod; year = (Int32)syscont.SaFinancialYear; break;
                case CLNDR_JC_MDL_CODE: period = (Int32)syscont.JcPeriod; year = (Int32)syscont.JcFinancialYear; break;
                case CLNDR_PR_MDL_CODE: period = (Int32)syscont.PrPeriod; year = (Int32)syscont.PrFinancialYear; break;
                case CLNDR_FA_MDL_CODE: period = (Int32)syscont.FaPeriod; year = (Int32)syscont.FaFinancialYear; break;
                case CLNDR_PC_MDL_CODE: period = (Int32)syscont.PcPeriod; year = (Int32)syscont.PcFinancialYear; break;

                default:
                return false;

            };
            CLNDR_STORE_STARTED_YEAR_PERIOD_INT(moduleCodeNumber, period, year);
            return true;
        }
        private void CLNDR_STORE_STARTED_YEAR_PERIOD_INT(int moduleCodeNumber, int modulePeriod, int moduleYear)
        {
            // Encodes year and period as one comparable number. For example, year 5 and period 7
            // give 5 * 100 + 7 = 507, so for periods under 100 a later period always gives a
            // larger value.
            CLNDR_MDL_STARTED_YEAR_PERIOD[moduleCodeNumber] = (moduleYear * 100) + modulePeriod;
            CLNDR_CHECK_AND_REAGE[moduleCodeNumber] = true;
        }
        /// <summary>
        /// Reads the syscont setting once and caches it. After trimming, the value counts as true
        /// only when it equals "y" in either case; any other value gives false.
        /// </summary>
        public Boolean IsCalendarPeriodBeingUsed()
        {
            if (this.UseCalendarPeriod.HasValue)
            {
                return this.UseCalendarPeriod.Value;
            }

            this.UseCalendarPeriod = this.syscontRepo.GetUseCurrentPeriodValue().Trim().ToLower().Equals("y");
            return this.UseCalendarPeriod.Value;
        }
        /// <summary>
        /// Resets the per-run state: re-age flags for every module, both message fields, and all
        /// five document counts. The document arrays keep their old strings, but the zero counts
        /// stop the lookups from seeing them.
        /// </summary>
        public void CLNDR_INITIALISE_VARIABLES()
        {
            for (Int32 i = 0; i < CLNDR_CHECK_AND_REAGE.Length; i++)
                CLNDR_CHECK_AND_REAGE[i] = false;
            CLNDR_RET_MSG = "";
            CLNDR_RET_MSG0 = "";
            AR_DOC_CRT_CNT = 0;
            AR_DOC_APP_CNT = 0;
            AP_DOC_CRT_CNT = 0;
            AP_DOC_APP_CNT = 0;
            CB_DOC_CRT_CNT = 0;
        }

        // Return true if SYSMDULE data is inserted
        public Boolean InsertSysMduleData(int numberOfYears, Boolean priorPeriod = false)
        {
			try
			{
                sysClndrRepo.GeneratePeriodAndYears(numberOfYears, priorPeriod);
                sysMduleRepo.GeneratePeriodAndYears(numberOfYears, priorPeriod);

			}
			catch (Exception e)
			{

                CLNDR_RET_MSG0 += ("Cannot insert data " + e);
                return false;
			}

            return true;
        }
        /// <summary>
        /// Creates or updates a delay period-closing ("COP") tracking row for the module. It
        /// returns -99 when the program name is missing or validation fails, 0 when the period is
        /// already closed, -1 when the row cannot be written, and otherwise the row's instance
        /// number.
        /// </summary>
        public Int32 CLNDR_CREATE_DELAY_COP_RECORD(string moduleCode, int modulePeriod, int moduleYear)
        {
            // The code is upper-cased before use, so the module number lookup, the status query
            // and the tracking row all see the same form of the code.
            moduleCode = moduleCode.ToUpper();
            int moduleCodeNumber = GetModuleCodeNumber(moduleCode);
            CLNDR_LAST_DELAY_EOP_MDL_CODE = moduleCodeNumber;
            CLNDR_DELAY_EOP_RECORD[moduleCodeNumber] = 0;
            CLNDR_DELAY_EOP_INST[moduleCodeNumber] = 0;
            int returnedCode = -99;
            // Set before any check, so every early return here leaves CLNDR_FATAL_ERR true; it is
            // not cleared anywhere in this method.
            CLNDR_FATAL_ERR = true;
            CLNDR_RET_MSG = "";
            if (String.IsNullOrEmpty(CLNDR_PROG_NAME))
            {
                if (CLNDR_INITIALISED)
                {
                    CLNDR_RET_MSG = "Program Name passed to CLNDR_INITIALISE cannot be blank";
                }
                else
                {
                    CLNDR_RET_MSG = "CLNDR_INITIALISE method not call";
                }
                return returnedCode;
            }
            if (ValidateCalendarInfo(CLNDR_USER_NAME, moduleYear, modulePeriod, moduleCodeNumber) == false)
            {
                return returnedCode;
            }
            // Check if the module has been closed, we need to pick up the latest period data
            int mduleStatus = sysMduleRepo.GetModuleStatus(moduleCode, moduleYear, modulePeriod);
            // A true result means the status check has already put the code to return into
            // returnedCode through ref, and that code is passed back unchanged.
            if (ValidateSysMduleStatus(mduleStatus, moduleCode, moduleYear, modulePeriod,ref returnedCode))
            {

                return returnedCode;
            }
            else if (mduleStatus > 0)
            {
                CLNDR_RET_MSG = moduleCode.Trim() + " Period has already closed ";
                return 0;
            }

            // The type "COP" makes the tracking row's Type DELAY-COP1 when a row is updated and
            // DELAY-COP2 when a new row is inserted.
            CreateAndSaveSysMdTrkRecord(moduleCode, moduleCodeNumber, moduleYear, modulePeriod, CLNDR_USER_NAME, CLNDR_PROG_NAME,ref returnedCode, "COP");
           
            return returnedCode;
        }

        /// <summary>
        /// Creates or updates the delayed period-end or closing tracking row and returns its
        /// instance number through result. It leaves -1 in result, and sets CLNDR_FATAL_ERR, when
        /// the row cannot be written. retryCount counts the attempts made before this one.
        /// </summary>
        private void CreateAndSaveSysMdTrkRecord(string moduleCode, int moduleCodeNumber, int moduleYear, int modulePeriod, string userName, string programName,ref int result, string type, int retryCount = 0)
        {
            try
            {
                // Looks up an existing tracking row by module, year, period, user and program. A
                // found row means this is a repeat run, so the next instance number follows the
                // stored one.
                SysMdTrk deleySysmdtrk = sysMdTrkRepo.GetModuleDetails(moduleCode, moduleYear, modulePeriod, userName, programName);
                if (deleySysmdtrk != null)
                {//record exists in the database, update the record
                    // The key fields are checked again on the returned row. If any differ, result
                    // keeps the value passed in, and an existing row is then rewritten with that
                    // value.
                    if (deleySysmdtrk.ProgramName == programName && deleySysmdtrk.UserName == userName && deleySysmdtrk.ModulePeriod == modulePeriod && deleySysmdtrk.ModuleYear == moduleYear && deleySysmdtrk.ModuleCode == moduleCode)
                    {
                        // For example, a stored Instance of 4 gives result 5, which is then
                        // written back to the same row.
                        result = (int)(deleySysmdtrk.Instance + 1);
                    }
                }
                else
                {
                    result = 1;
                }
                // Instance numbers stop at 999. Setting retryCount to 11 sends control to the
                // failure block at the end, which sets result to -1 and CLNDR_FATAL_ERR.
                if (result > 999)
                {
                    retryCount = 11;

                }
                else
                {
                    int newDelayEOPRecnum;
                    if (deleySysmdtrk != null)
                    {
                        
                        deleySysmdtrk.Instance = result;
                        // The "H:m:s" format does not zero-pad hours, minutes or seconds; for
                        // example, 9:05:03 is written as 9:5:3 after the day/month/year date.
                        deleySysmdtrk.DateTime = DateTime.Now.ToString("dd/MM/yyyy H:m:s");
                        deleySysmdtrk.Type = type == "EOP" ? "DELAY-EOP1" : "DELAY-COP1";
                        newDelayEOPRecnum = sysMdTrkRepo.SaveAndGetRecnum(deleySysmdtrk);
                    }
                    else
                    {
                        SysMdTrk sysMdTrkModel = new SysMdTrk()
                        {
                            ModuleCode = moduleCode,
                            ModuleYear = moduleYear,
                            ModulePeriod = modulePeriod,
                            UserName = userName,
                            ProgramName = programName,
                            Instance = result,
                            DateTime = DateTime.Now.ToString("dd/MM/yyyy H:m:s"),
                            LastClockedIn = DateTime.Now.ToString("dd/MM/yyyy H:m:s"),
                            MainProgram = CLNDR_MAIN_PROG,
                            Type =  type == "EOP" ? "DELAY-EOP2" : "DELAY-COP2"
                        };

                        newDelayEOPRecnum = sysMdTrkRepo.SaveAndGetRecnum(sysMdTrkModel);
                    }
                   
                    CLNDR_DELAY_EOP_RECORD[moduleCodeNumber] = newDelayEOPRecnum; // Recnum
                    CLNDR_DELAY_EOP_INST[moduleCodeNumber] = result; // Instance
                }
            }
            catch (SqlException e)
            {
                // On a duplicate key the method calls itself with the next retry count. That call
                // reads the row again, so it works from whatever is stored by then, and at most 10
                // retries are made. If the nested call fails it sets result to -1 itself, while
                // this frame's retryCount stays at 10 or less and does not report a second time.
                if (e.Number == DUPLICATE_RECORD_ERROR_CODE)
                {
                    retryCount++;
                    if (retryCount < 11)
                    {
                        CreateAndSaveSysMdTrkRecord(moduleCode, moduleCodeNumber, moduleYear, modulePeriod, userName, programName, ref result, type, retryCount);
                    }
                }
                else
                {
                    // Any other SQL error fails at once: retryCount 11 triggers the failure block
                    // below. Exceptions that are not SqlException are not caught here and reach
                    // the caller.
                    retryCount = 11;
                }
            }
            if (retryCount > 10)
            {
                CLNDR_RET_MSG = "Error creating " + moduleCode + " Delay Period Ending record";
                result = -1;
                CLNDR_FATAL_ERR = true;
            }
        }


        /// <summary>
        /// Has the same program-name check and -99 return as CLNDR_CREATE_DELAY_EOP_RECORD. It then
        /// calls the internal create with CLNDR_CLOSING_STAT_CODE (1) in place of 0, and returns
        /// that call's result.
        /// </summary>
        public Int32 CLNDR_CREATE_DELAY_EOP_RECORD_IGNR_CLSNG(string moduleCode, int modulePeriod, int moduleYear)
        {

            int returnedCode = -99;
            CLNDR_FATAL_ERR = true;
            CLNDR_RET_MSG = "";
            if (String.IsNullOrEmpty(CLNDR_PROG_NAME))
            {
                if (CLNDR_INITIALISED)
                {
                    CLNDR_RET_MSG = "Program Name passed to CLNDR_INITIALISE cannot be blank";
                }
                else
                {
                    CLNDR_RET_MSG = "CLNDR_INITIALISE method not call";
                }
                return returnedCode;
            }

            if (String.IsNullOrEmpty(CLNDR_USER_NAME))
            {
                CLNDR_RET_MSG = "CLNDR_USER_NAME (SYSLOGON.LOGNAME) is blank";
            }
            return CLNDR_CREATE_DELAY_EOP_RECORD_INT(moduleCode, modulePeriod, moduleYear, CLNDR_PROG_NAME, CLNDR_USER_NAME, CLNDR_CLOSING_STAT_CODE);
        }

        /// <summary>
        /// Loads the tracking row by recnum and overwrites only the fields whose arguments are
        /// non-empty; passing null or "" keeps the stored value. LastClockedIn is set to the
        /// current time on every update. The method returns 1 after the update, or 0 with a message
        /// when no row has that recnum.
        /// </summary>
        public Int32 CLNDR_UPDATE_DELAY_EOP_RECORD(Int32 sysMdTrkRecnum, string programName, string userName, string mainProgram, string updatedFlag)
        {
            var returnedModel = sysMdTrkRepo.GetModuleDetailByRecnum(sysMdTrkRecnum);
            if (returnedModel != null)
            {
                if (!String.IsNullOrEmpty(programName))
                {
                    returnedModel.ProgramName = programName;
                }
                if (!String.IsNullOrEmpty(userName))
                {
                    returnedModel.UserName = userName;
                }
                if (!String.IsNullOrEmpty(mainProgram))
                {
                    returnedModel.MainProgram = mainProgram;
                }
                if (!String.IsNullOrEmpty(updatedFlag))
                {
                    returnedModel.UpdatedFlag = updatedFlag;
                }

                returnedModel.LastClockedIn = DateTime.Now.ToString("dd/MM/yyyy H:m:s");
                sysMdTrkRepo.UpdateRecords(returnedModel);
                return 1;
            }
            else
            {
                CLNDR_RET_MSG = "Delay Period Closing/Ending record does not exist";
                return 0;
            }

        }

        /// <summary>
        /// Returns -99 with a message when CLNDR_INITIALISE has not supplied a program name, and 0
        /// with a message when the user name is blank. Otherwise it returns the result of the
        /// internal create call, made with status code 0.
        /// </summary>
        public Int32 CLNDR_CREATE_DELAY_EOP_RECORD(String moduleCode, Int32 modulePeriod, Int32 moduleYear)
        {
            int returnedCode = -99;
            CLNDR_FATAL_ERR = true;
            CLNDR_RET_MSG = "";
            if (String.IsNullOrEmpty(CLNDR_PROG_NAME))
            {
                if (CLNDR_INITIALISED)
                {
                    CLNDR_RET_MSG = "ProgramName Name passed to CLNDR_INITIALISE cannot be blank";
                }
                else
                {
                    CLNDR_RET_MSG = "CLNDR_INITIALISE method not call";
                }
                return returnedCode;
            }

            if (String.IsNullOrEmpty(CLNDR_USER_NAME))
            {
                CLNDR_RET_MSG = "CLNDR_USER_NAME (SYSLOGON.LOGNAME) is blank";
                return 0;
            }
			returnedCode = CLNDR_CREATE_DELAY_EOP_RECORD_INT(moduleCode, modulePeriod, moduleYear, CLNDR_PROG_NAME, CLNDR_USER_NAME, 0);

            return returnedCode;
		}
    }
}
