-- ETSyslogonRemoveInstance: ends one sign-on instance of a user (015 ETSignonX64.ProgramEnd, and
-- RemoveInstanceRecords from RemoteProgramStart's forced log-on and RemoteProgramEnd, which 013/014
-- Invoice.NexusLogout calls): the user's syslogon row of that instance and its sysvars row <user>_<instance>,
-- as ETSyslogonCreateNewInstance made them, are deleted. The instance-0 row is the user's own and is never
-- removed: instance 0 or less returns 1135, which 015 reports as a failure. @ReturnInt is the instance removed.
CREATE PROCEDURE dbo.ETSyslogonRemoveInstance
    @Username varchar(50),
    @Instance int,
    @ReturnInt int OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SET @ReturnInt = 0
    IF @Instance < 1
        RETURN 1135
    DELETE FROM dbo.syslogon WHERE LOGNAME = @Username AND INSTANCE = @Instance
    DELETE FROM dbo.sysvars WHERE NAME = RTRIM(@Username) + '_' + CONVERT(varchar(10), @Instance)
    SET @ReturnInt = @Instance
    RETURN 0
END
GO
