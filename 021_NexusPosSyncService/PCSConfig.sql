-- The till (PCS) database's Config table, which the till software creates. The service reads its
-- version from it (DatabaseUpgrade.GetDatabaseVersion) before it brings the other till tables up to
-- PCSDatabase.xml, so a new till database needs it first.
CREATE TABLE [Config] (
    [fldConfigKey] varchar(50) NOT NULL PRIMARY KEY,
    [fldConfigValue] nvarchar(255) NULL
);
