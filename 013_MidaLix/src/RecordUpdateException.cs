using System;

namespace MidaLix
{
    /// <summary>
    /// Thrown by TranUpdateException once the transaction is rolled back and the error row is
    /// written, so the caller abandons the record being updated.
    /// </summary>
    public class RecordUpdateException : Exception
    {
    }
}
