namespace LanveTor
{
    /// <summary>
    /// Index numbers by name, as callers pass them ("INDEX_1") to Enum.Parse; the values are the
    /// Powerflex INDEX_ constants.
    /// </summary>
    public enum Index
    {
        INDEX_RECNUM = Powerflex.INDEX_RECNUM,
        INDEX_0 = Powerflex.INDEX_0,
        INDEX_1 = Powerflex.INDEX_1,
        INDEX_2 = Powerflex.INDEX_2,
        INDEX_3 = Powerflex.INDEX_3,
        INDEX_4 = Powerflex.INDEX_4,
        INDEX_5 = Powerflex.INDEX_5,
        INDEX_6 = Powerflex.INDEX_6,
        INDEX_7 = Powerflex.INDEX_7,
        INDEX_8 = Powerflex.INDEX_8,
        INDEX_9 = Powerflex.INDEX_9,
        INDEX_10 = Powerflex.INDEX_10,
        INDEX_11 = Powerflex.INDEX_11,
        INDEX_12 = Powerflex.INDEX_12,
        INDEX_13 = Powerflex.INDEX_13,
        INDEX_14 = Powerflex.INDEX_14,
        INDEX_15 = Powerflex.INDEX_15,
        INDEX_16 = Powerflex.INDEX_16,
        INDEX_17 = Powerflex.INDEX_17,
        INDEX_18 = Powerflex.INDEX_18,
        INDEX_19 = Powerflex.INDEX_19,
        INDEX_20 = Powerflex.INDEX_20
    }

    /// <summary>
    /// Find operators by name ("EQ", "GE"), as callers pass them to Enum.Parse; the values are the
    /// Powerflex comparison constants.
    /// </summary>
    public enum IndexOperator
    {
        EQ = Powerflex.EQ,
        NE = Powerflex.NE,
        LT = Powerflex.LT,
        LE = Powerflex.LE,
        GT = Powerflex.GT,
        GE = Powerflex.GE
    }
}
