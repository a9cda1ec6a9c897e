namespace MidaLix
{
    /// <summary>
    /// Index numbers of the tables that ZALROTIX finds by name; the same keys are passed as
    /// number 1 (0 is the record number) in the other Find calls.
    /// </summary>
    internal enum Index
    {
        IDX_SODETAIL_RECNUM = 0,
        IDX_SAMASTER_CODE_WAREHOUSE = 1,
        IDX_SAWHOUSE_CODE = 1,
        IDX_SALOCMAS_WHSE_LOCATION = 1,
        IDX_SASTKLOC_WHSE_STKCODE_BATCH_LOC = 1
    }
}
