// Stand-in for the FastReport reporting engine's export base class: each export of this
// stand-in writes the prepared report's lines to a stream in its own format.
using System.IO;

namespace FastReport.Export
{
    public abstract class ExportBase
    {
        internal abstract void Write(Report report, Stream stream);
    }
}
