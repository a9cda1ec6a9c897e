// Stand-in for the FastReport reporting engine's image export: draws the prepared report's lines
// into one picture and saves it through System.Drawing (BMP, PNG, JPEG, GIF, TIFF), or writes
// them as text records of a Windows Metafile (WMF).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace FastReport.Export.Image
{
    public enum ImageExportFormat
    {
        Bmp,
        Png,
        Jpeg,
        Gif,
        Tiff,
        Metafile,
        Wmf = Metafile
    }

    public class ImageExport : ExportBase
    {
        private const int LineHeight = 16;
        private const int Margin = 20;
        private const int Width = 1000;

        public ImageExportFormat ImageFormat { get; set; } = ImageExportFormat.Jpeg;

        /// <summary>
        /// Joins each prepared line's cells with three spaces and draws the lines as black text on
        /// one white picture 1000 pixels wide and 40 + 16 per line high, for example 88 for three
        /// lines; FastReport's ImageExport instead renders the report's pages with their objects
        /// and layout.
        /// </summary>
        internal override void Write(Report report, Stream stream)
        {
            string[] lines = report.PreparedLines.Select(cells => string.Join("   ", cells)).ToArray();
            if (ImageFormat == ImageExportFormat.Metafile)
            {
                WriteMetafile(lines, stream);
                return;
            }

            using (Bitmap bitmap = new Bitmap(Width, Margin * 2 + Math.Max(1, lines.Length) * LineHeight))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            {
                graphics.Clear(Color.White);
                for (int i = 0; i < lines.Length; i++)
                {
                    graphics.DrawString(lines[i], font, Brushes.Black, Margin, Margin + i * LineHeight);
                }
                bitmap.Save(stream, Format());
            }
        }

        private System.Drawing.Imaging.ImageFormat Format()
        {
            switch (ImageFormat)
            {
                case ImageExportFormat.Bmp: return System.Drawing.Imaging.ImageFormat.Bmp;
                case ImageExportFormat.Png: return System.Drawing.Imaging.ImageFormat.Png;
                case ImageExportFormat.Gif: return System.Drawing.Imaging.ImageFormat.Gif;
                case ImageExportFormat.Tiff: return System.Drawing.Imaging.ImageFormat.Tiff;
                default: return System.Drawing.Imaging.ImageFormat.Jpeg;
            }
        }

        /// <summary>
        /// A placeable Windows Metafile in twips: one font, then a TEXTOUT record a line.
        /// </summary>
        private static void WriteMetafile(string[] lines, Stream stream)
        {
            Encoding ansi = Encoding.ASCII;
            try { ansi = Encoding.GetEncoding(1252); } catch (ArgumentException) { } catch (NotSupportedException) { }

            const short twips = 1440, lineTwips = 240, marginTwips = 300;
            short width = 14400, height = (short)Math.Min(short.MaxValue, marginTwips * 2 + Math.Max(1, lines.Length) * lineTwips);

            MemoryStream records = new MemoryStream();
            BinaryWriter r = new BinaryWriter(records);
            int maxRecord = 0;
            void Record(short function, byte[] parameters)
            {
                int words = 3 + parameters.Length / 2;
                maxRecord = Math.Max(maxRecord, words);
                r.Write(words);
                r.Write(function);
                r.Write(parameters);
            }
            byte[] Shorts(params short[] values) => values.SelectMany(BitConverter.GetBytes).ToArray();
            byte[] Even(byte[] bytes) => bytes.Length % 2 == 0 ? bytes : bytes.Concat(new byte[1]).ToArray();

            Record(0x020B, Shorts(0, 0));                                   // SETWINDOWORG y, x
            Record(0x020C, Shorts(height, width));                          // SETWINDOWEXT y, x
            Record(0x0102, Shorts(1));                                      // SETBKMODE transparent
            byte[] face = Even(ansi.GetBytes("Arial\0"));
            Record(0x02FB, Shorts(-200, 0, 0, 0, 400).Concat(new byte[8]).Concat(face).ToArray()); // CREATEFONTINDIRECT
            Record(0x012D, Shorts(0));                                      // SELECTOBJECT font 0
            for (int i = 0; i < lines.Length; i++)
            {
                byte[] text = ansi.GetBytes(lines[i]);
                Record(0x0521, Shorts((short)text.Length).Concat(Even(text)).Concat(Shorts((short)(marginTwips + i * lineTwips), marginTwips)).ToArray()); // TEXTOUT
            }
            Record(0x0000, new byte[0]);                                    // EOF
            r.Flush();

            BinaryWriter w = new BinaryWriter(stream);
            short[] placeable = { unchecked((short)0xCDD7), unchecked((short)0x9AC6), 0, 0, 0, width, height, twips, 0, 0 };
            short checksum = 0;
            foreach (short word in placeable) checksum ^= word;
            foreach (short word in placeable) w.Write(word);
            w.Write(checksum);
            w.Write((short)1);                                              // memory metafile
            w.Write((short)9);                                              // header words
            w.Write((short)0x0300);                                         // version
            w.Write((int)(9 + records.Length / 2));                         // size in words
            w.Write((short)1);                                              // objects
            w.Write(maxRecord);
            w.Write((short)0);
            w.Write(records.ToArray());
            w.Flush();
        }
    }
}
