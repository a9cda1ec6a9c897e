-- SYSEMLOG: the audit row of each e-mail sent (003 clsEmailLog.InsertEmailAuditLog, called by 004),
-- reached only through plain SQL.
CREATE TABLE dbo.SYSEMLOG (
    [EmailFrom] varchar(255) NULL,
    [EmailTo] varchar(max) NULL,
    [Subject] varchar(255) NULL,
    [Body] text NULL,
    [AttachmentName] varchar(max) NULL,
    [ErrorMessage] varchar(max) NULL,
    [NexusUser] varchar(50) NULL,
    [WindowsUser] varchar(50) NULL,
    [NexusProgram] varchar(50) NULL
)
GO
