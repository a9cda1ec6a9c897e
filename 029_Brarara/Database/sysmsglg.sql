-- sysmsglg: the system message log, one row a message, written only by ETLogToSysmsglg (028 SYCLDMOD logs the
-- start and finish of each end-of-period balance fix it runs).
CREATE TABLE dbo.sysmsglg (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DATE_TIME] datetime NOT NULL DEFAULT GETDATE(),
    [LOGNAME] varchar(10) NOT NULL DEFAULT '',
    [PROGRAM] varchar(50) NOT NULL DEFAULT '',
    [REFERENCE] varchar(50) NOT NULL DEFAULT '',
    [MESSAGE] varchar(255) NOT NULL DEFAULT '',
    [DETAIL] varchar(255) NOT NULL DEFAULT ''
)
GO
