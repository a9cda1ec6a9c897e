/*
 * Gives seven operator names fixed integer codes, 1 through 6 plus NOTUSED as 0, as static
 * read-only properties nested in Table.
 */
using LanveTor;
using ETFReportHandler;
using clsDocumentHandler;
using System.Windows.Forms;

namespace TalvaLia
{
    class Table
    {
        internal class Operator
        {
            internal static int EQ { get { return 1; } }
            internal static int NE { get { return 2; } }
            internal static int LT { get { return 3; } }
            internal static int LE { get { return 4; } }
            internal static int GT { get { return 5; } }
            internal static int GE { get { return 6; } }
            /// <summary>
            /// Zero is an int's default, so an unset code equals NOTUSED.
            /// </summary>
            internal static int NOTUSED { get { return 0; } }
        }
    }
}
