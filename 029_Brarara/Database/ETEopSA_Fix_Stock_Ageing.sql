-- ETEopSA_Fix_Stock_Ageing: ages the stock figures left in a period that has since ended: a stock record
-- (samaster) or product group (saprdgrp) whose YEAR_PERIOD (year * 100 + period of its figures) is set and
-- earlier than the SA period in syscont takes its future figures (FUT_*) as its month-to-date ones, adds
-- them to its year-to-date ones (from 0 when the SA year has changed), clears them and is stamped with the SA
-- period, as 014 FennoRel's CheckAndAgeSamaster and CheckAndAgeSaprdgrp age one record as they post.
-- @Recnum names one samaster record; 0 ages them all. Called by 028 SYCLDMOD.CLNDR_CHECK_AND_REAGE_TRANS as
-- "ETEopSA_Fix_Stock_Ageing 0" once the SA period has moved on.
CREATE PROCEDURE dbo.ETEopSA_Fix_Stock_Ageing
    @Recnum int
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @YearPeriod decimal(19,6), @Year decimal(19,6)
    SELECT TOP 1 @YearPeriod = SA_FIN_YEAR * 100 + SA_PERIOD, @Year = SA_FIN_YEAR FROM dbo.syscont ORDER BY RECNUM

    UPDATE dbo.samaster
    SET MTD_COST = FUT_COST, YTD_COST = CASE WHEN FLOOR(YEAR_PERIOD / 100) = @Year THEN YTD_COST ELSE 0 END + FUT_COST,
        MTD_REBATE = FUT_REBATE, YTD_REBATE = CASE WHEN FLOOR(YEAR_PERIOD / 100) = @Year THEN YTD_REBATE ELSE 0 END + FUT_REBATE,
        MTD_VALUE = FUT_VALUE, YTD_VALUE = CASE WHEN FLOOR(YEAR_PERIOD / 100) = @Year THEN YTD_VALUE ELSE 0 END + FUT_VALUE,
        MTD_QTY = FUT_QTY, YTD_QTY = CASE WHEN FLOOR(YEAR_PERIOD / 100) = @Year THEN YTD_QTY ELSE 0 END + FUT_QTY,
        MTD_RECEIPTS = FUT_RECEIPTS, MTD_COMP_QTY = FUT_COMP_QTY,
        YTD_COMP_QTY = CASE WHEN FLOOR(YEAR_PERIOD / 100) = @Year THEN YTD_COMP_QTY ELSE 0 END + FUT_COMP_QTY,
        FUT_COST = 0, FUT_REBATE = 0, FUT_VALUE = 0, FUT_QTY = 0, FUT_RECEIPTS = 0, FUT_COMP_QTY = 0,
        YEAR_PERIOD = @YearPeriod
    WHERE YEAR_PERIOD <> 0 AND YEAR_PERIOD < @YearPeriod AND (@Recnum = 0 OR RECNUM = @Recnum)

    IF @Recnum = 0
        UPDATE dbo.saprdgrp
        SET MTD_COST = FUT_COST, YTD_COST = CASE WHEN FLOOR(YEAR_PERIOD / 100) = @Year THEN YTD_COST ELSE 0 END + FUT_COST,
            MTD_REBATE = FUT_REBATE, YTD_REBATE = CASE WHEN FLOOR(YEAR_PERIOD / 100) = @Year THEN YTD_REBATE ELSE 0 END + FUT_REBATE,
            MTD_VALUE = FUT_VALUE, YTD_VALUE = CASE WHEN FLOOR(YEAR_PERIOD / 100) = @Year THEN YTD_VALUE ELSE 0 END + FUT_VALUE,
            FUT_COST = 0, FUT_REBATE = 0, FUT_VALUE = 0,
            YEAR_PERIOD = @YearPeriod
        WHERE YEAR_PERIOD <> 0 AND YEAR_PERIOD < @YearPeriod
END
GO
