// Stand-in for System.Data.SqlTypes.SqlFileStream (SQL Server FILESTREAM access), which Mono's System.Data lacks: the two
// constructors 001 clsDocumentHandler calls, reading the file at the path the server's <column>.PathName() gave, under
// the token of GET_FILESTREAM_TRANSACTION_CONTEXT(). Compiled into 001's project, where it takes precedence over the
// framework's type (CS0436).
using System.IO;

namespace System.Data.SqlTypes
{
    internal sealed class SqlFileStream : FileStream
    {
        public SqlFileStream(string path, byte[] transactionContext, FileAccess access)
            : this(path, transactionContext, access, FileOptions.None, 0) { }

        public SqlFileStream(string path, byte[] transactionContext, FileAccess access, FileOptions options, long allocationSize)
            : base(transactionContext == null ? throw new ArgumentNullException(nameof(transactionContext)) : path, FileMode.Open, access, FileShare.Read, 4096, options) { }
    }
}
