/*
 * Holds the integer operator codes EQ through GE, numbered one to six, inside an otherwise empty
 * Table, with NOTUSED as zero.
 */
namespace GalriZa
{

    class Table
    {
        public Table()
        {
        }
        internal class Operator
        {
            internal static int EQ { get { return 1; } }
            internal static int NE { get { return 2; } }
            internal static int LT { get { return 3; } }
            internal static int LE { get { return 4; } }
            internal static int GT { get { return 5; } }
            internal static int GE { get { return 6; } }
            /// <summary>
            /// Zero lies outside the one-to-six range, so it never equals another code.
            /// </summary>
            internal static int NOTUSED { get { return 0; } }
        }
    }
}
