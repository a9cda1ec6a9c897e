namespace Brarara
{
    /// <summary>
    /// The trace logger under the name its callers use: ObneTo's logger, with the defaults of
    /// ObneTo(Name) (Warning threshold, text file and event log) and the text file named by the
    /// caller.
    /// </summary>
    public class EtLogTrace : ObneTo
    {
        public EtLogTrace(string Name)
            : base(Name)
        {
        }

        public EtLogTrace(string Name, string LogFileName)
            : base(Name, LogFileName, 2, LoggingType.ToBoth)
        {
        }
    }
}
