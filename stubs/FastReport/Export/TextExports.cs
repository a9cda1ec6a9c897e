// Stand-ins for the FastReport reporting engine's text-based exports (plain text, CSV, HTML, RTF
// and the Excel XML spreadsheet): each writes the prepared report's lines in its format.
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace FastReport.Export.Text
{
    public class TextExport : ExportBase
    {
        /// <summary>When true, a form feed separates the pages.</summary>
        public bool PageBreaks { get; set; } = true;

        internal override void Write(Report report, Stream stream)
        {
            StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
            var pages = report.Pages();
            for (int p = 0; p < pages.Count; p++)
            {
                if (p > 0 && PageBreaks) writer.Write('\f');
                foreach (string[] cells in pages[p]) writer.WriteLine(string.Join("  ", cells));
            }
            writer.Flush();
        }
    }
}

namespace FastReport.Export.Csv
{
    public class CSVExport : ExportBase
    {
        internal override void Write(Report report, Stream stream)
        {
            StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
            foreach (string[] cells in report.PreparedLines)
            {
                // Every field is quoted and joined with commas; FastReport's CSVExport separates
                // fields with its Separator property, a semicolon by default, which this stub does
                // not have.
                writer.WriteLine(string.Join(",", cells.Select(c => "\"" + c.Replace("\"", "\"\"") + "\"")));
            }
            writer.Flush();
        }
    }
}

namespace FastReport.Export.Html
{
    public class HTMLExport : ExportBase
    {
        internal override void Write(Report report, Stream stream)
        {
            StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
            writer.WriteLine("<!DOCTYPE html>");
            writer.WriteLine("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(report.Title) + "</title></head><body><table>");
            foreach (string[] cells in report.PreparedLines)
            {
                writer.WriteLine("<tr>" + string.Concat(cells.Select(c => "<td>" + WebUtility.HtmlEncode(c) + "</td>")) + "</tr>");
            }
            writer.WriteLine("</table></body></html>");
            writer.Flush();
        }
    }
}

namespace FastReport.Export.RichText
{
    public class RTFExport : ExportBase
    {
        internal override void Write(Report report, Stream stream)
        {
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs18 ");
            var pages = report.Pages();
            for (int p = 0; p < pages.Count; p++)
            {
                if (p > 0) rtf.Append(@"\page ");
                foreach (string[] cells in pages[p]) rtf.Append(string.Join(@"\tab ", cells.Select(Escape))).Append(@"\par ");
            }
            rtf.Append('}');
            byte[] bytes = Encoding.ASCII.GetBytes(rtf.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string Escape(string text)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}') escaped.Append('\\').Append(c);
                else if (c > 127) escaped.Append(@"\u").Append((int)(short)c).Append('?');
                else escaped.Append(c);
            }
            return escaped.ToString();
        }
    }
}

namespace FastReport.Export.Xml
{
    /// <summary>The Excel XML spreadsheet format: one worksheet, one row a line.</summary>
    public class XMLExport : ExportBase
    {
        private const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";

        internal override void Write(Report report, Stream stream)
        {
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false), CloseOutput = false }))
            {
                writer.WriteStartDocument();
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("Workbook", Ss);
                writer.WriteAttributeString("xmlns", "ss", null, Ss);
                writer.WriteStartElement("Worksheet", Ss);
                writer.WriteAttributeString("Name", Ss, SheetName(report.Title));
                writer.WriteStartElement("Table", Ss);
                foreach (string[] cells in report.PreparedLines)
                {
                    writer.WriteStartElement("Row", Ss);
                    foreach (string cell in cells)
                    {
                        writer.WriteStartElement("Cell", Ss);
                        writer.WriteStartElement("Data", Ss);
                        writer.WriteAttributeString("Type", Ss, "String");
                        writer.WriteString(cell);
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndDocument();
            }
        }

        internal static string SheetName(string title)
        {
            string name = new string(title.Where(c => "[]:*?/\\".IndexOf(c) < 0).ToArray());
            if (name.Length == 0) name = "Sheet1";
            return name.Length > 31 ? name.Substring(0, 31) : name;
        }
    }
}
