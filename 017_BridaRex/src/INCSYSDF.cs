using Brarara;

namespace BridaRex
{
    /// <summary>
    /// Defaults held in SYSDEFLT. The record's key is the default's TYPE and a NAME made of the
    /// branch padded to 5 characters followed by the dissection.
    /// </summary>
    internal class INCSYSDF
    {
        private const int EQ = 1;

        /// <summary>
        /// Whether the last lookup found a record. SYSDEFLT then holds it.
        /// </summary>
        internal bool FOUND = false;

        internal INCSYSDF(ref SqlInterface sqlInterface)
        {
        }

        internal void GET_DEFAULT_BR_DISS(string TYPE, string BRANCH, string DISSECTION, ref Sysdeflt SYSDEFLT)
        {
            SYSDEFLT.Clear();
            SYSDEFLT.TYPE = TYPE;
            SYSDEFLT.NAME = BRANCH.PadRight(5) + DISSECTION;
            SYSDEFLT.Find(ref FOUND, EQ, 1);
        }
    }
}
