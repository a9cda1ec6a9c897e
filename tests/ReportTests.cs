/*
 * Drives the report handler through its row calls (load a schema, then add, update and commit
 * rows) and its template parameters, prints to files or e-mail, and opens each output with PdfPig
 * or the Open XML SDK to find the row values in it. The static handler is reached through the
 * Static alias, and one handler's schema, rows and parameters carry over from call to call, so
 * each test keeps that order before calling PrintReportAndAddToDocCentre. Each test gets a fresh
 * temp folder, made in the constructor and removed in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using MimeKit;
using SmtpSink;
using Xunit;
using Static = ETFReportHandler.ETFReportHandler;

namespace Tests
{
    /// <summary>
    /// xUnit never runs classes of one named collection in parallel, so these tests don't overlap
    /// the other "WinForms" classes such as ScanfindTests.
    /// </summary>
    [Collection("WinForms")]
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, and xUnit builds a new instance per
        /// test, so every test writes into its own folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "reporttests" + Guid.NewGuid().ToString("N"));

        public ReportTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes every exported or decoded file the test left in
            // the folder.
            Directory.Delete(dir, true);
        }

        // The warehouse release report, as 018/019 print it, from the schema and template that ship.
        private static string Shipped(string name)
        {
            // Resolved against the test run's base directory, so the schema and template have to
            // sit under Reports beside the test assembly.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", name);
        }

        // One header and two body rows through the handler's row calls; each call returns "" on success.
        private static void AddRelease(Func<string, string> addNewRow, Func<string, int, string, string> updateRow, Func<string, string> commitRow)
        {
            // The header row sets only column 2, and each body row sets columns 5 and 8, each row
            // committed before the next AddNewRow.
            Assert.Equal("", addNewRow("WarehouseRelHeader"));
            Assert.Equal("", updateRow("WarehouseRelHeader", 2, "TR0042"));
            Assert.Equal("", commitRow("WarehouseRelHeader"));
            foreach (string item in new[] { "BOLT-10", "NUT-20" })
            {
                Assert.Equal("", addNewRow("WarehouseRelBody"));
                Assert.Equal("", updateRow("WarehouseRelBody", 5, item));
                Assert.Equal("", updateRow("WarehouseRelBody", 8, "12"));
                Assert.Equal("", commitRow("WarehouseRelBody"));
            }
        }

        private static string PdfText(string file)
        {
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(file))
            {
                // Page texts are joined with spaces so one Contains check searches the whole
                // document.
                return string.Join(" ", pdf.GetPages().Select(p => p.Text));
            }
        }

        private static string[] XlsxTexts(string file)
        {
            using (var xlsx = SpreadsheetDocument.Open(file, false))
            {
                // Only Text elements inside the worksheet XML are collected, i.e. inline strings;
                // the shared-string table and numeric cell values are not in the array.
                return xlsx.WorkbookPart.WorksheetParts.SelectMany(w => w.Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Text>()).Select(t => t.Text).ToArray();
            }
        }

        [Fact]
        public void StaticHandlerExportsRowsToPdfAndXlsx()
        {
            Assert.Equal("", Static.sLoadSchemaFile(Shipped("SAWARREL.xsd")));
            AddRelease(Static.AddNewRow, Static.sUpdateRow, Static.sCommitRow);
            Static.sSetReportTemplateParameter("ReportTemplate", Shipped("sawarrel.frx"));
            Static.sSetReportTemplateParameter("Destination", "FILE");
            Static.sSetReportTemplateParameter("SuppressProcessBox", "Y");

            // Only FileType and FileName change between passes; the rows and the other parameters
            // stay from the first pass, and the XLSX check shows the rows are still there after
            // the PDF print.
            foreach (string type in new[] { "PDF", "XLSX" })
            {
                Static.sSetReportTemplateParameter("FileType", type);
                Static.sSetReportTemplateParameter("FileName", Path.Combine(dir, "release." + type.ToLower()));
                Assert.True(Static.PrintReportAndAddToDocCentre());
            }

            string text = PdfText(Path.Combine(dir, "release.pdf"));
            Assert.Contains("TR0042", text);
            Assert.Contains("BOLT-10", text);
            Assert.Contains("NUT-20", text);
            // The array Contains needs a cell whose whole text is "NUT-20".
            Assert.Contains("NUT-20", XlsxTexts(Path.Combine(dir, "release.xlsx")));
        }

        [Fact]
        public void InstanceHandlerExportsRowsToPdfAndRawXlsx()
        {
            // The same sequence as the static test, run on an instance instead.
            var handler = new IxdaNia.ETFReportHandler();
            Assert.Equal("", handler.sLoadSchemaFile(Shipped("SAWARREL.xsd")));
            AddRelease(handler.AddNewRow, handler.sUpdateRow, handler.sCommitRow);
            handler.sSetReportTemplateParameter("ReportTemplate", Shipped("sawarrel.frx"));
            handler.sSetReportTemplateParameter("Destination", "FILE");

            handler.sSetReportTemplateParameter("FileType", "PDF");
            handler.sSetReportTemplateParameter("FileName", Path.Combine(dir, "release.pdf"));
            Assert.True(handler.PrintReportAndAddToDocCentre());
            // XLRAW writes the rows themselves, one worksheet a table, not the rendered report.
            handler.sSetReportTemplateParameter("FileType", "XLRAW");
            handler.sSetReportTemplateParameter("FileName", Path.Combine(dir, "raw.xlsx"));
            Assert.True(handler.PrintReportAndAddToDocCentre());

            Assert.Contains("BOLT-10", PdfText(Path.Combine(dir, "release.pdf")));
            string[] cells = XlsxTexts(Path.Combine(dir, "raw.xlsx"));
            // "Stock_Code" is no value set by AddRelease, so the raw sheet carries column names as
            // well as the row values.
            Assert.Contains("Stock_Code", cells);
            Assert.Contains("TR0042", cells);
        }

        [Fact]
        public void FileJobRefusesMissingSchemaUnknownTableAndBlankFileName()
        {
            var handler = new IxdaNia.ETFReportHandler();
            // A missing schema gives an error string, not an exception, and the same handler still
            // takes the real schema afterwards.
            Assert.Contains("Schema file does not exist", handler.sLoadSchemaFile(Path.Combine(dir, "none.xsd")));
            Assert.Equal("", handler.sLoadSchemaFile(Shipped("SAWARREL.xsd")));
            // An unknown table also comes back as a non-empty message rather than a throw.
            Assert.NotEqual("", handler.AddNewRow("NoSuchTable"));
            // The parameter setter returns 1 for a name it doesn't know.
            Assert.Equal(1, handler.sSetReportTemplateParameter("NoSuchParameter", "x"));

            handler.sSetReportTemplateParameter("ReportTemplate", Shipped("sawarrel.frx"));
            handler.sSetReportTemplateParameter("Destination", "FILE");
            handler.sSetReportTemplateParameter("FileType", "PDF");
            // No FileName was ever set and no rows were added, and the FILE print returns false
            // instead of throwing.
            Assert.False(handler.PrintReportAndAddToDocCentre());
        }

        // E-mail: the handler reads its settings through 008 from the back office named in
        // pfx.ini beside production.xml, the output folder from sysvars (ETFRFileOutputLocation,
        // made when missing) and the mail server from FXEM.INI there; the PDF exported into that
        // folder goes out as the attachment.
        [Fact]
        public void StaticHandlerMailsTheReportFromTheOutputFolderInSysvars()
        {
            // The shared folder and its database are built once per run by the Lazy and reused by
            // ScanfindTests.
            string nexus = ScanfindTests.SqlModeFolder.Value;
            // SProductionXMLPath is static, so it is saved here and put back in finally for the
            // tests that run later.
            string savedPath = LanveTor.Utils.SProductionXMLPath;
            try
            {
                using (SmtpSinkServer smtp = new SmtpSinkServer())
                {
                    // Points the mail settings at the local SMTP sink as "host,port"; the file is
                    // rewritten on each run with the sink's current port.
                    File.WriteAllText(Path.Combine(nexus, "FXEM.INI"), $"[EMAIL]\r\nServer=127.0.0.1,{smtp.Port}\r\n");
                    LanveTor.Utils.SProductionXMLPath = nexus;
                    Assert.Equal("", Static.sLoadSchemaFile(Shipped("SAWARREL.xsd")));
                    AddRelease(Static.AddNewRow, Static.sUpdateRow, Static.sCommitRow);
                    foreach (var parameter in new[] { ("ReportTemplate", Shipped("sawarrel.frx")), ("Destination", "EMAIL"), ("SuppressProcessBox", "Y"),
                        ("FileName", "release.pdf"), ("AttachmentType", "PDF"), ("Sender", "stores@example.com"), ("EmailAddress", "branch@example.com"),
                        ("Subject", "Transfer TR0042"), ("Body", "Release attached.") })
                        Static.sSetReportTemplateParameter(parameter.Item1, parameter.Item2);

                    Assert.True(Static.PrintReportAndAddToDocCentre());

                    // Assert.Single also proves exactly one message reached the sink; its raw data
                    // is parsed back into a MimeMessage.
                    MimeMessage mail = MimeMessage.Load(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(Assert.Single(smtp.Received).Data)));
                    Assert.Equal("Transfer TR0042", mail.Subject);
                    MimePart part = (MimePart)mail.Attachments.Single();
                    Assert.Equal("release.pdf", part.FileName);
                    string pdf = Path.Combine(dir, "received.pdf");
                    // DecodeTo undoes the attachment's transfer encoding, so the file holds the
                    // PDF bytes themselves.
                    using (FileStream file = File.Create(pdf)) part.Content.DecodeTo(file);
                    Assert.Contains("TR0042", PdfText(pdf));
                }
                // Checked after the sink is disposed: the output folder named in sysvars now
                // exists.
                Assert.True(Directory.Exists(Path.Combine(nexus, "out")));
            }
            finally
            {
                LanveTor.Utils.SProductionXMLPath = savedPath;
            }
        }
    }
}
