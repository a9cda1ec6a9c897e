-- ETSyslogonCreateNewInstance: a new sign-on instance of a user (015 ETSignonX64.CreateUserInstanceRecord, from
-- RemoteProgramStart, which 013/014 Invoice.NexusLogin calls, and ProgramStart). As 008 Utils.ProgramStart does in
-- code, the user's row is copied as the next instance (one past the user's highest) with the program, window
-- handle and program date passed, and a sysvars row <user>_<instance> holds @Uservalue (handle|main handle|
-- program|program): 015 RemoveInstanceRecords finds a user's instances by those names. @ReturnInt is the new
-- instance, which 015 reads back from syslogon by LOGNAME and INSTANCE; the return value 1135 tells it that no
-- instance was made (the user has no instance-0 row).
CREATE PROCEDURE dbo.ETSyslogonCreateNewInstance
    @Username varchar(50),
    @Uservalue varchar(150),
    @SyslogonWindowHandle varchar(8),
    @SyslogonLastProg varchar(8),
    @SyslogonLastProg1 varchar(8),
    @SyslogonDate varchar(10),
    @ReturnInt int OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Recnum int, @Instance int
    SET @ReturnInt = 0
    SELECT @Recnum = RECNUM FROM dbo.syslogon WHERE LOGNAME = @Username AND INSTANCE = 0
    IF @Recnum IS NULL
        RETURN 1135
    SELECT @Instance = CONVERT(int, MAX(INSTANCE)) + 1 FROM dbo.syslogon WHERE LOGNAME = @Username
    INSERT INTO dbo.syslogon (
        [LOGNAME], [DISPNAME], [ADDRESS], [SUBURB], [POST_CODE], [PHONE], [PASSWORD], [TYPE], [INSTANCE],
        [GROUP_CODE], [GROUP_ID], [SQL_USER], [SQL_PASSWORD], [BRANCH_LIST], [DATE], [IS_USED], [INSTANCE_COUNT],
        [LAST_PROG], [PROG_DATE], [PROG_HRS], [PROG_MINS], [PROG_SECS], [LAST_PROG_1], [AUTO_RETURN],
        [PRIVATE_MENU_NO], [UTSECLEVEL], [GLSECLEVEL], [CBSECLEVEL], [ARSECLEVEL], [APSECLEVEL], [SASECLEVEL],
        [SOSECLEVEL], [POSECLEVEL], [JCSECLEVEL], [PRSECLEVEL], [FASECLEVEL], [CDSECLEVEL], [PCSECLEVEL],
        [NRSECLEVEL], [SMSECLEVEL], [CMSECLEVEL], [RMSECLEVEL], [BASECLEVEL], [FESECLEVEL], [SQSECLEVEL],
        [EQSECLEVEL], [ELSECLEVEL], [ESSECLEVEL], [S1SECLEVEL], [S2SECLEVEL], [DEFAULT_PRINTER], [DEFAULT_CONSOLE],
        [ONLY_BRANCH], [DEFAULT_BRANCH], [DEFAULT_WH], [DEFAULT_BANK], [BRANCH_FOR_BANK], [CASH_DRIVER],
        [DEFAULT_VIEWER], [EMAIL], [FAX], [PM_CALL_STACK], [CHANGE_PRICES], [GIVE_DISCOUNTS], [VIEW_COSTS],
        [NR_NEG_SALES], [PRIV_MEN_ACC], [ERR_DISP_COUNT], [REC_INV], [REC_STK], [CHG_PRICES_AP], [MAX_SESSIONS],
        [SPAWN_PROGRAM], [USE_GUI_MENU], [USE_GUI_PROMPTS], [MOD_DESKTOP], [USE_INI_FILE], [BUTTONS_ONLY],
        [WINDOW_HANDLE], [MACROS_ACTIVE], [MACRO_KEY], [REPORT_OUTPUT], [SPARE_FLAG_1], [SPARE_FLAG_2],
        [SPARE_FLAG_3], [SPARE_FLAG_4], [SPARE_FLAG_5], [SPARE_FLAG_6], [SPARE_FLAG_7], [SPARE_FLAG_8],
        [PARAM_RECNUM], [LOGIN_ENABLED], [EDIT_STATUS], [SIGNON_STR], [SCANNER], [CRC_ALLOW_CRN], [SPARE_STR],
        [DEF_CULTURE], [ALT_CULTURE], [DELETED])
    SELECT
        [LOGNAME], [DISPNAME], [ADDRESS], [SUBURB], [POST_CODE], [PHONE], [PASSWORD], [TYPE], @Instance,
        [GROUP_CODE], [GROUP_ID], [SQL_USER], [SQL_PASSWORD], [BRANCH_LIST], [DATE], [IS_USED], [INSTANCE_COUNT],
        @SyslogonLastProg, CONVERT(datetime, @SyslogonDate, 120), [PROG_HRS], [PROG_MINS], [PROG_SECS],
        @SyslogonLastProg1, [AUTO_RETURN], [PRIVATE_MENU_NO], [UTSECLEVEL], [GLSECLEVEL], [CBSECLEVEL], [ARSECLEVEL],
        [APSECLEVEL], [SASECLEVEL], [SOSECLEVEL], [POSECLEVEL], [JCSECLEVEL], [PRSECLEVEL], [FASECLEVEL],
        [CDSECLEVEL], [PCSECLEVEL], [NRSECLEVEL], [SMSECLEVEL], [CMSECLEVEL], [RMSECLEVEL], [BASECLEVEL],
        [FESECLEVEL], [SQSECLEVEL], [EQSECLEVEL], [ELSECLEVEL], [ESSECLEVEL], [S1SECLEVEL], [S2SECLEVEL],
        [DEFAULT_PRINTER], [DEFAULT_CONSOLE], [ONLY_BRANCH], [DEFAULT_BRANCH], [DEFAULT_WH], [DEFAULT_BANK],
        [BRANCH_FOR_BANK], [CASH_DRIVER], [DEFAULT_VIEWER], [EMAIL], [FAX], [PM_CALL_STACK], [CHANGE_PRICES],
        [GIVE_DISCOUNTS], [VIEW_COSTS], [NR_NEG_SALES], [PRIV_MEN_ACC], [ERR_DISP_COUNT], [REC_INV], [REC_STK],
        [CHG_PRICES_AP], [MAX_SESSIONS], [SPAWN_PROGRAM], [USE_GUI_MENU], [USE_GUI_PROMPTS], [MOD_DESKTOP],
        [USE_INI_FILE], [BUTTONS_ONLY], @SyslogonWindowHandle, [MACROS_ACTIVE], [MACRO_KEY], [REPORT_OUTPUT],
        [SPARE_FLAG_1], [SPARE_FLAG_2], [SPARE_FLAG_3], [SPARE_FLAG_4], [SPARE_FLAG_5], [SPARE_FLAG_6],
        [SPARE_FLAG_7], [SPARE_FLAG_8], [PARAM_RECNUM], [LOGIN_ENABLED], [EDIT_STATUS], [SIGNON_STR], [SCANNER],
        [CRC_ALLOW_CRN], [SPARE_STR], [DEF_CULTURE], [ALT_CULTURE], [DELETED]
    FROM dbo.syslogon WHERE RECNUM = @Recnum
    DELETE FROM dbo.sysvars WHERE NAME = RTRIM(@Username) + '_' + CONVERT(varchar(10), @Instance)
    INSERT INTO dbo.sysvars ([NAME], [VALUE]) VALUES (RTRIM(@Username) + '_' + CONVERT(varchar(10), @Instance), @Uservalue)
    SET @ReturnInt = @Instance
    RETURN 0
END
GO
