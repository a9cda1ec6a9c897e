-- The back-office (NEXUS) tables that the service reads through plain SQL (022 NexusCustomer.LoadAll,
-- NexusProduct.LoadAll), with only the columns that SQL uses. Names, types and sizes are those of
-- 029's table classes (Armaster, Samaster, Sabarcod, Sysistax); decimals as 22,4.
-- The back office's own database has these tables; this creates them on an empty one.
CREATE TABLE [armaster] (
    [CODE] varchar(10) NOT NULL,
    [BRANCH] varchar(5) NULL,
    [CENTRAL_BRANCH] varchar(5) NULL,
    [SALES_BRANCH] varchar(5) NULL,
    [NAME] varchar(35) NULL,
    [POST_CODE] varchar(10) NULL,
    [EMAIL1] varchar(50) NULL,
    [DISCOUNT] decimal(22,4) NOT NULL DEFAULT 0,
    [CUST_CATEGORY] varchar(5) NULL,
    [STATUS] varchar(5) NULL
);
CREATE TABLE [samaster] (
    [WAREHOUSE] varchar(5) NULL,
    [CODE] varchar(25) NOT NULL,
    [DESCRIPTION] varchar(60) NULL,
    [TYPE] varchar(1) NULL,
    [STATUS] varchar(5) NULL,
    [BRAND] varchar(5) NULL,
    [WGHT_SENSITIVE] varchar(1) NULL,
    [AVAILABLE] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE1] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE2] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE3] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE4] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE5] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE6] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE7] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE8] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE9] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE10] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE11] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE12] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE13] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE14] decimal(22,4) NOT NULL DEFAULT 0,
    [PRICE15] decimal(22,4) NOT NULL DEFAULT 0,
    [SPARE_STR_1] varchar(20) NULL,
    [SPARE_STR_2] varchar(20) NULL
);
CREATE TABLE [sabarcod] (
    [RECORD_TYPE] varchar(3) NULL,
    [STOCK_CODE] varchar(25) NOT NULL,
    [BAR_CODE] varchar(50) NULL
);
CREATE TABLE [sysistax] (
    [CODE] varchar(25) NOT NULL,
    [TAX_CODE1] decimal(22,4) NULL
);
