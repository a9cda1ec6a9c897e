-- ETLogToSysmsglg: writes one message to the system message log (sysmsglg), stamped with the time. Called by
-- 028 SYCLDMOD.CLNDR_CHECK_AND_REAGE_TRANS as "ETLogToSysmsglg '<user>', 'SYCLDMOD', '', '<message>', ''"
-- before and after each end-of-period balance fix: the user, the program, a reference, the message and
-- its detail.
CREATE PROCEDURE dbo.ETLogToSysmsglg
    @LogName varchar(10),
    @Program varchar(50),
    @Reference varchar(50),
    @Message varchar(255),
    @Detail varchar(255)
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO dbo.sysmsglg ([DATE_TIME], [LOGNAME], [PROGRAM], [REFERENCE], [MESSAGE], [DETAIL])
    VALUES (GETDATE(), ISNULL(@LogName, ''), ISNULL(@Program, ''), ISNULL(@Reference, ''), ISNULL(@Message, ''), ISNULL(@Detail, ''))
END
GO
