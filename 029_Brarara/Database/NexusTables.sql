-- The metadata tables of the back office's database: one row per table (NexusTables), per field
-- (NexusFields, overlap fields included) and per index (NexusIndexes), read by 029 SqlInterface
-- (SqlOpenTable, GetTableNumber) and 008 DordaRia. Load this file first; each <table>.sql adds its rows.
CREATE TABLE dbo.NexusTables (
    TableNumber int NOT NULL PRIMARY KEY,
    TableName varchar(20) NOT NULL,
    MemoryRecordLength int NOT NULL,
    SystemTable int NOT NULL,
    NumberOfColumns int NOT NULL,
    NumberOfOverlapColumns int NOT NULL
)
GO
-- Read with Select *: column 1 the field name, columns 3 to 6 the type (0 string, 1 number, 2 date,
-- 3 overlap), offset, length and SQL length.
CREATE TABLE dbo.NexusFields (
    TableNumber int NOT NULL,
    FieldName varchar(32) NOT NULL,
    OrdinalPosition int NOT NULL,
    FieldType int NOT NULL,
    FieldOffset int NOT NULL,
    FieldLength int NOT NULL,
    SqlLength int NOT NULL,
    PRIMARY KEY (TableNumber, OrdinalPosition)
)
GO
-- FieldNumber is the NexusFields position of the segment's field (overlap fields counted); unused
-- segments are 0.
CREATE TABLE dbo.NexusIndexes (
    TableNumber int NOT NULL,
    IndexNumber int NOT NULL,
    NumberOfSegments int NOT NULL,
    SegmentLength int NOT NULL,
    Type1 int NOT NULL, BufferStart1 int NOT NULL, Length1 int NOT NULL, FieldNumber1 int NOT NULL,
    Type2 int NOT NULL, BufferStart2 int NOT NULL, Length2 int NOT NULL, FieldNumber2 int NOT NULL,
    Type3 int NOT NULL, BufferStart3 int NOT NULL, Length3 int NOT NULL, FieldNumber3 int NOT NULL,
    Type4 int NOT NULL, BufferStart4 int NOT NULL, Length4 int NOT NULL, FieldNumber4 int NOT NULL,
    Type5 int NOT NULL, BufferStart5 int NOT NULL, Length5 int NOT NULL, FieldNumber5 int NOT NULL,
    Type6 int NOT NULL, BufferStart6 int NOT NULL, Length6 int NOT NULL, FieldNumber6 int NOT NULL,
    Type7 int NOT NULL, BufferStart7 int NOT NULL, Length7 int NOT NULL, FieldNumber7 int NOT NULL,
    Type8 int NOT NULL, BufferStart8 int NOT NULL, Length8 int NOT NULL, FieldNumber8 int NOT NULL,
    Type9 int NOT NULL, BufferStart9 int NOT NULL, Length9 int NOT NULL, FieldNumber9 int NOT NULL,
    Type10 int NOT NULL, BufferStart10 int NOT NULL, Length10 int NOT NULL, FieldNumber10 int NOT NULL,
    Type11 int NOT NULL, BufferStart11 int NOT NULL, Length11 int NOT NULL, FieldNumber11 int NOT NULL,
    Type12 int NOT NULL, BufferStart12 int NOT NULL, Length12 int NOT NULL, FieldNumber12 int NOT NULL,
    Type13 int NOT NULL, BufferStart13 int NOT NULL, Length13 int NOT NULL, FieldNumber13 int NOT NULL,
    Type14 int NOT NULL, BufferStart14 int NOT NULL, Length14 int NOT NULL, FieldNumber14 int NOT NULL,
    Type15 int NOT NULL, BufferStart15 int NOT NULL, Length15 int NOT NULL, FieldNumber15 int NOT NULL,
    Type16 int NOT NULL, BufferStart16 int NOT NULL, Length16 int NOT NULL, FieldNumber16 int NOT NULL,
    PRIMARY KEY (TableNumber, IndexNumber)
)
GO
