-- SYDOCMT: the document store (001 clsDocumentHandler; 010/011 archive reports through it), reached
-- only through plain SQL. One row per stored revision of a document (DOCUMENTTYPE, DOCUMENTKEY); the
-- oldest InsertDocument sets no REVISION, which then takes its default. NEXUSPERIOD is year.period (2024.03
-- for period 3 of 2024). On SQL Server FILECONTENT is a FILESTREAM column (001's reads open it through
-- SqlFileStream).
CREATE TABLE dbo.SYDOCMT (
    [ID] uniqueidentifier NOT NULL PRIMARY KEY DEFAULT NEWID(),
    [RECNUM] int IDENTITY(1,1) NOT NULL,
    [NEXUSPERIOD] decimal(18,2) NULL,
    [DEBTORCREDITOR] varchar(20) NULL,
    [DOCUMENTTYPE] varchar(50) NULL,
    [DOCUMENTKEY] varchar(50) NULL,
    [REVISION] int NOT NULL DEFAULT 0,
    [DOCUMENTNAME] varchar(255) NULL,
    [DOCUMENTLOCATION] varchar(255) NULL,
    [MODULE] varchar(10) NULL,
    [XMLCONTENT] xml NULL,
    [XSDCONTENT] text NULL,
    [FILECONTENT] varbinary(max) NULL,
    [NEXUSUSER] varchar(50) NULL,
    [CHILDRECORD] int NOT NULL DEFAULT 0
)
GO
