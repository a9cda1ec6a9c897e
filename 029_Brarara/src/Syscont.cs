/*
 * Declares Syscont's instance state: a SqlInterface reference, three bool flags and three int
 * values, each visible across the assembly.
 */
namespace Brarara
{
    public partial class Syscont : AbstractTable
    {
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        internal bool _found;
        internal bool _status;
        internal int _tableNumber;
        internal int _fileMode;
        internal int _openStatus;
    }
}
