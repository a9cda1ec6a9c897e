/*
 * Only names integers: four sets of column positions and four sets of open-state codes, with no
 * code or checks of their own. The open-state sets all use 0, 1 and 3, the same numbers Sysdesc
 * and Sysvars write to _openStatus in Close, Open, ZeroFile and Find. A cast from int to any of
 * these enums accepts any number, in range or not.
 */
namespace Brarara
{
    // Column positions and open states the table classes address by name. Each column enum
    // follows its class's constructor slot order.

    /// <summary>
    /// Syscnseq columns.
    /// </summary>
    internal enum ESq
    {
        /// <summary>
        /// Values run from 0 to 55 without gaps, 56 positions in all.
        /// </summary>
        RECNUM = 0,
        CODE = 1,
        DESCRIPTION = 2,
        _132_COL_1 = 3,
        _132_COL_2 = 4,
        _132_COL_3 = 5,
        _132_COL_4 = 6,
        _132_COL_5 = 7,
        _132_COL_6 = 8,
        _132_COL_7 = 9,
        _132_COL_8 = 10,
        _80_COL_1 = 11,
        _80_COL_2 = 12,
        _80_COL_3 = 13,
        _80_COL_4 = 14,
        _80_COL_5 = 15,
        _80_COL_6 = 16,
        _80_COL_7 = 17,
        _80_COL_8 = 18,
        _132_COL_DEPTH = 19,
        _80_COL_DEPTH = 20,
        _132_COL_PROG = 21,
        _80_COL_PROG = 22,
        BY_ON_1 = 23,
        BY_ON_2 = 24,
        BY_ON_3 = 25,
        BY_ON_4 = 26,
        BY_ON_5 = 27,
        BY_ON_6 = 28,
        BY_ON_7 = 29,
        BY_ON_8 = 30,
        BY_OFF_1 = 31,
        BY_OFF_2 = 32,
        BY_OFF_3 = 33,
        BY_OFF_4 = 34,
        BY_OFF_5 = 35,
        BY_OFF_6 = 36,
        BY_OFF_7 = 37,
        BY_OFF_8 = 38,
        KEY_NAME_EXIT = 39,
        KEY_NAME_HELP = 40,
        KEY_NAME_OPTS = 41,
        KEY_NAME_USER1 = 42,
        KEY_NAME_USER2 = 43,
        KEY_NAME_USER3 = 44,
        KEY_NAME_USER4 = 45,
        KEY_NAME_USER5 = 46,
        KEY_NAME_DELETE = 47,
        KEY_NAME_CLEAR = 48,
        KEY_NAME_SAVE = 49,
        KEY_NAME_NEXT = 50,
        KEY_NAME_PREV = 51,
        KEY_NAME_FIND = 52,
        KEY_NAME_INS_CH = 53,
        KEY_NAME_DEL_CH = 54,
        SPARE_STR = 55
    }

    /// <summary>
    /// Sysbud columns: 0-30 stored, 31-40 the key views (overlapFieldNumbers), 41-45 stored.
    /// </summary>
    internal enum ColumnNames
    {
        RECNUM = 0,
        RECORD_TYPE = 1,
        YEARS_AHEAD = 2,
        KEY_FIELD = 3,
        AMOUNT_01 = 4,
        AMOUNT_02 = 5,
        AMOUNT_03 = 6,
        AMOUNT_04 = 7,
        AMOUNT_05 = 8,
        AMOUNT_06 = 9,
        AMOUNT_07 = 10,
        AMOUNT_08 = 11,
        AMOUNT_09 = 12,
        AMOUNT_10 = 13,
        AMOUNT_11 = 14,
        AMOUNT_12 = 15,
        AMOUNT_13 = 16,
        BUDGET_01 = 17,
        BUDGET_02 = 18,
        BUDGET_03 = 19,
        BUDGET_04 = 20,
        BUDGET_05 = 21,
        BUDGET_06 = 22,
        BUDGET_07 = 23,
        BUDGET_08 = 24,
        BUDGET_09 = 25,
        BUDGET_10 = 26,
        BUDGET_11 = 27,
        BUDGET_12 = 28,
        BUDGET_13 = 29,
        EDIT_STATUS = 30,
        BRANCH = 31,
        ACCOUNT = 32,
        DISSECTION = 33,
        CREDITOR = 34,
        DEBTOR = 35,
        STOCK_CODE = 36,
        WAREHOUSE = 37,
        PROD_GROUP = 38,
        SALESMAN = 39,
        TERRITORY = 40,
        /// <summary>
        /// After the ten key views stored positions resume here, so the last, SPARE_STR, is 45 and
        /// the set has 46 positions.
        /// </summary>
        DDEBTOR = 41,
        DSTOCK_CODE = 42,
        DWAREHOUSE = 43,
        BUDGET_LOCKED = 44,
        SPARE_STR = 45
    }

    /// <summary>
    /// Smcuslog columns.
    /// </summary>
    internal enum smcuslog
    {
        /// <summary>
        /// Values 0 to 13, so 14 positions; the last five are spare columns.
        /// </summary>
        RECNUM = 0,
        STOCK_CODE = 1,
        CUSTOMER_CODE = 2,
        CUST_CATEGORY = 3,
        NEW_STOCK_CODE = 4,
        DATE_TRAN = 5,
        OPERATOR = 6,
        STATUS = 7,
        EDIT_STATUS = 8,
        SPARE_NUM_1 = 9,
        SPARE_NUM_2 = 10,
        SPARE_NUM_3 = 11,
        SPARE_DATE_1 = 12,
        SPARE_STR = 13
    }

    /// <summary>
    /// Smcatpro columns.
    /// </summary>
    internal enum smcatpro
    {
        /// <summary>
        /// Values 0 to 9, so 10 positions, ending in the same five spare columns as smcuslog.
        /// </summary>
        RECNUM = 0,
        CUST_CAT = 1,
        STOCK_CODE = 2,
        CYCLE_DAYS = 3,
        EDIT_STATUS = 4,
        SPARE_NUM_1 = 5,
        SPARE_NUM_2 = 6,
        SPARE_NUM_3 = 7,
        SPARE_DATE_1 = 8,
        SPARE_STR = 9
    }

    /// <summary>
    /// Open states as the other tables write them as literals: 0 closed, 1 open, 3 record found.
    /// </summary>
    internal enum fileStatus
    {
        Closed = 0,
        OPEN = 1,
        /// <summary>
        /// Find in Sysdesc and Sysvars writes 3 after a row is found; here 3 carries this name.
        /// </summary>
        FILE_IN_USE_WITH_RECORD_LOCKED = 3
    }

    internal enum DbOpenState
    {
        /// <summary>
        /// Like the other open-state sets, this defines no 2; a cast of 2 gives an unnamed value
        /// whose ToString is "2".
        /// </summary>
        DbOpenNothing = 0,
        DbOpenSequential = 1,
        DbOpenRelative = 3
    }

    internal enum OpenModes
    {
        Closed = 0,
        Open = 1,
        OpenedForRead = 3
    }

    /// <summary>
    /// Nests OpenModeCode, so code names it as Enums.OpenModeCode; its numbers equal those of
    /// OpenModes.
    /// </summary>
    internal static class Enums
    {
        internal enum OpenModeCode
        {
            Closed = 0,
            /// <summary>
            /// 1 is named for writing here, where OpenModes calls the same number Open.
            /// </summary>
            OpenedForWrite = 1,
            OpenedForRead = 3
        }
    }
}
