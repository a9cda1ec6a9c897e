/*
 * Declares the state that the members of the ZALROTIX partial class share: integer codes for six
 * comparison operators plus a zero code, pricing, tax, numbering and calendar helper objects, the
 * data row and result set in use, rounding-mode characters, and the flags, settings and decimal
 * totals that methods read and write between calls.
 */
namespace FennoRel {
    public partial class ZALROTIX {

        /// <summary>
        /// The operator codes run from 1 to 6, so an int left at its default of 0 equals NOTUSED
        /// rather than any comparison.
        /// </summary>
        private const int NOTUSED = 0;
        private const int EQ = 1;
        private const int NE = 2;
        private const int LT = 3;
        private const int LE = 4;
        private const int GT = 5;
        private const int GE = 6;
        public bool IgnoreCreditLimitCheck { get; set; }

        internal MireFen.clsDiscountTax PriceDiscTaxAPI;
        internal AlroRia.Systaxsf Systaxsf;
        internal BridaRex.NEXSAC NexSAC;
        internal BridaRex.TranNum TranNUM;

        /// <summary>
        /// Instance fields keep their values between calls on the same object, and reference fields
        /// stay null until assigned.
        /// </summary>
        internal System.Data.DataRow headerRecordInProcess;
        /// <summary>
        /// Each rounding character starts as '\0' until it is set.
        /// </summary>
        internal char cFrBaseQtyRnd;
        internal char cToBaseQtyRnd;
        internal char cFrBasePriRnd;
        internal char cToBasePriRnd;
        SYCLDMOD.SYCLDMOD sysCalendarModule;
        internal System.Data.DataSet dsReturn;
        internal System.Data.DataTable dtErrors;

        internal bool SYSCONT_GL_INSTALL;
        internal bool SYSCONT_SM_INSTALL;
        internal bool SYSCONT_SO_INSTALL;
        internal bool SYSCONT_CM_INSTALL;
        internal bool PASSED_INVOICE_NUMBER;
        internal bool RELEASE_ORDER_ON_HOLD;
        internal bool STOCK_LINES_RELEASED;
        internal bool MORE_LINES_TO_RELEASE;
        internal bool SKIP_TRANS;
        internal bool ONE_INVOICE;
        internal bool UPDATING_INVOICE;
        internal bool SAVE_COST_CHANGE;
        internal bool FUTURE_PERIOD;
        internal bool SYSCONT_SA_COST_AUDIT;
        internal bool SYSCONT_SM_WeeklySales;

        internal string SYSCONT_SYSTEM_WIDE_NOS;
        internal string SYSCONT_SO_NO_VALUE;
        internal string SYSCONT_SO_INVOICE;
        internal string SYSCONT_BRANCH_FOR_PREFIX;
        internal string SYSCONT_SO_BACKORDER_YN;
        internal string SYSCONT_SO_BACK_ORDER;
        internal string SYSCONT_SO_COST;
        internal string SYSCONT_GL_DEBIT_BR;
        internal string SYSCONT_GL_CREDIT_BR;
        internal string SYSVARS_RELEASE_ZERO;
        internal string SYSVARS_RELEASE_AT_CURRENT_COST;
        internal decimal SYSVARS_DR_FUEL_LEVY;
        internal string MOVE_RATE;
        internal string UPDATE_LINE_COST;

        internal int SYSCONT_SA_PRICE_ROUND;
        internal int SEL_STATUS;
        internal int LAST_STATUS;
        internal int PASSED_DEFER;

        /// <summary>
        /// These decimals start at 0 for each new instance, so totals build up over every call on
        /// one object unless cleared.
        /// </summary>
        internal decimal START_LINE;
        internal decimal THIS_LINE_COST;
        internal decimal THIS_LINE_COST_CALC;
        internal decimal CTN_COUNT;
        internal decimal ORDER_VALUE_RELEASED;
        internal decimal ORDER_VOLUME_RELEASED;
        internal decimal ORDER_WEIGHT_RELEASED;

        /// <summary>
        /// Defaults to DateTime.MinValue until assigned.
        /// </summary>
        System.DateTime dttmWeekEndDate;
        /// <summary>
        /// An open SqlDataReader keeps its connection busy until it is closed.
        /// </summary>
        System.Data.SqlClient.SqlDataReader rdr;

    }
}
