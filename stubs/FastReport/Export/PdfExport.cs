// Stand-in for the FastReport reporting engine's PDF export: writes the prepared report's lines
// as PDF pages through the PDFsharp package.
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace FastReport.Export.Pdf
{
    public class PDFExport : ExportBase
    {
        static PDFExport()
        {
            // Where the platform has no font for the name asked (as under Mono on Linux), PDFsharp
            // falls back to the fonts its own package carries.
            if (GlobalFontSettings.FallbackFontResolver == null)
            {
                GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            }
        }

        internal override void Write(Report report, Stream stream)
        {
            PdfDocument document = new PdfDocument();
            document.Info.Title = report.Title;
            XFont font = new XFont("Arial", 9);
            foreach (var lines in report.Pages())
            {
                PdfPage page = document.AddPage();
                using (XGraphics graphics = XGraphics.FromPdfPage(page))
                {
                    double width = page.Width.Point - 80;
                    double y = 40;
                    foreach (string[] cells in lines)
                    {
                        double cellWidth = width / System.Math.Max(1, cells.Length);
                        for (int i = 0; i < cells.Length; i++)
                        {
                            graphics.DrawString(cells[i], font, XBrushes.Black, new XPoint(40 + i * cellWidth, y), XStringFormats.TopLeft);
                        }
                        y += 12;
                    }
                }
            }
            document.Save(stream, false);
        }
    }
}
