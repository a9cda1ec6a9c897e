// Stand-in for the FastReport reporting engine's Report class (FastReport is not served by a
// package registry). A plain renderer written from what the report handlers (010, 011) call:
// Load reads a .frx template, RegisterData takes the DataSet, Prepare fills the template's bands
// from the data rows into lines of cells, and Show, Print and Export put those lines out.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Export;

namespace FastReport
{
    /// <summary>
    /// A report template filled from registered data. A band (any element of a ReportPage) prints
    /// the Text of its TextObjects as one line of cells; a band with a DataSource prints that line
    /// once for every row of the registered table of that name. "[Table.Column]" in a text is
    /// replaced by the column's value, taken from the band's current row, or from the first row
    /// when the table is another one. A template with no DataSource at all lists every
    /// registered table: its name, its column names, then its rows.
    /// </summary>
    public class Report : Base
    {
        private static readonly Regex Expression = new Regex(@"\[([^\[\]\.]+)\.([^\[\]]+)\]");

        private XDocument template;
        private DataSet data = new DataSet();

        /// <summary>The prepared lines, null until Prepare runs.</summary>
        internal List<string[]> PreparedLines;

        /// <summary>Lines on one printed page, image or PDF page.</summary>
        internal const int LinesPerPage = 60;

        /// <summary>The report's name: the template's ReportInfo.Name, else its file name.</summary>
        internal string Title = "Report";

        public Report()
        {
            Report = this;
        }

        public Dictionary Dictionary { get; } = new Dictionary();

        public PrintSettings PrintSettings { get; } = new PrintSettings();

        /// <summary>Reads the template. A missing or malformed file throws.</summary>
        public void Load(string fileName)
        {
            template = XDocument.Load(fileName);
            PreparedLines = null;
            Title = Path.GetFileNameWithoutExtension(fileName);
            if (!string.IsNullOrEmpty((string)template.Root.Attribute("ReportInfo.Name")))
            {
                Title = (string)template.Root.Attribute("ReportInfo.Name");
            }

            // Connections the template declares; the stand-in opens none of them.
            Dictionary.Connections.Clear();
            XElement dictionary = template.Root.Element("Dictionary");
            if (dictionary != null)
            {
                foreach (XElement connection in dictionary.Elements().Where(e => e.Name.LocalName.EndsWith("Connection")))
                {
                    Dictionary.Connections.Add((string)connection.Attribute("Name") ?? connection.Name.LocalName);
                }
            }
        }

        /// <summary>Makes the DataSet's tables the report's data sources, by table name.</summary>
        public void RegisterData(DataSet data)
        {
            this.data = data;
        }

        /// <summary>Fills the template from the registered data. Returns true.</summary>
        public bool Prepare()
        {
            if (template == null)
            {
                throw new InvalidOperationException("No report template loaded");
            }

            PreparedLines = new List<string[]>();
            bool bound = template.Descendants().Any(e => e.Attribute("DataSource") != null);
            if (!bound)
            {
                foreach (DataTable table in data.Tables)
                {
                    PreparedLines.Add(new[] { table.TableName });
                    PreparedLines.Add(table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
                    foreach (DataRow row in table.Rows)
                    {
                        PreparedLines.Add(row.ItemArray.Select(Format).ToArray());
                    }
                }
                return true;
            }

            foreach (XElement page in template.Root.Elements("ReportPage"))
            {
                foreach (XElement band in page.Elements())
                {
                    PrepareBand(band, null);
                }
            }
            return true;
        }

        private void PrepareBand(XElement band, DataRow current)
        {
            string[] texts = band.Elements().Where(e => e.Attribute("Text") != null).Select(e => (string)e.Attribute("Text")).ToArray();
            IEnumerable<XElement> children = band.Elements().Where(e => e.Attribute("Text") == null);
            string source = (string)band.Attribute("DataSource");

            if (source == null)
            {
                if (texts.Length > 0) PreparedLines.Add(texts.Select(t => Fill(t, current)).ToArray());
                foreach (XElement child in children) PrepareBand(child, current);
                return;
            }

            DataTable table = data.Tables[source];
            if (table == null) return;
            foreach (DataRow row in table.Rows)
            {
                if (texts.Length > 0) PreparedLines.Add(texts.Select(t => Fill(t, row)).ToArray());
                foreach (XElement child in children) PrepareBand(child, row);
            }
        }

        private string Fill(string text, DataRow current)
        {
            return Expression.Replace(text, m =>
            {
                DataTable table = data.Tables[m.Groups[1].Value];
                if (table == null || !table.Columns.Contains(m.Groups[2].Value)) return m.Value;
                DataRow row = current != null && current.Table == table ? current : (table.Rows.Count > 0 ? table.Rows[0] : null);
                return row == null ? string.Empty : Format(row[m.Groups[2].Value]);
            });
        }

        private static string Format(object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        /// <summary>Prepares the report again when it was prepared before.</summary>
        public void Refresh()
        {
            if (PreparedLines != null) Prepare();
        }

        /// <summary>Shows the prepared report in a modal preview window.</summary>
        public void Show()
        {
            DateTime start = DateTime.Now;
            if (PreparedLines == null) Prepare();
            using (Form preview = new Form())
            {
                preview.Text = Title;
                if (Utils.Config.ReportSettings.ShowPerformance)
                {
                    preview.Text += " (" + PreparedLines.Count + " lines, " + (int)(DateTime.Now - start).TotalMilliseconds + " ms)";
                }
                preview.Size = new Size(800, 600);
                TextBox box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
                box.Font = new Font(FontFamily.GenericMonospace, 9);
                box.Lines = PreparedLines.Select(l => string.Join("\t", l)).ToArray();
                preview.Controls.Add(box);
                preview.ShowDialog();
            }
        }

        /// <summary>Prints the prepared report to PrintSettings.Printer (blank: the default printer).</summary>
        public void Print()
        {
            if (PreparedLines == null) Prepare();
            using (PrintDocument document = new PrintDocument())
            {
                document.DocumentName = Title;
                if (!string.IsNullOrEmpty(PrintSettings.Printer)) document.PrinterSettings.PrinterName = PrintSettings.Printer;
                document.PrinterSettings.Copies = (short)PrintSettings.Copies;
                if (PrintSettings.ShowDialog)
                {
                    using (PrintDialog dialog = new PrintDialog { Document = document })
                    {
                        if (dialog.ShowDialog() != DialogResult.OK) return;
                    }
                }

                int next = 0;
                document.PrintPage += (sender, e) =>
                {
                    using (Font font = new Font(FontFamily.GenericSansSerif, 9))
                    {
                        float y = e.MarginBounds.Top;
                        while (next < PreparedLines.Count && y + font.Height <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(string.Join("   ", PreparedLines[next++]), font, Brushes.Black, e.MarginBounds.Left, y);
                            y += font.Height;
                        }
                    }
                    e.HasMorePages = next < PreparedLines.Count;
                };
                document.Print();
            }
        }

        /// <summary>Writes the prepared report to a file in the export's format.</summary>
        public void Export(ExportBase export, string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            {
                Export(export, stream);
            }
        }

        /// <summary>Writes the prepared report to a stream in the export's format.</summary>
        public void Export(ExportBase export, Stream stream)
        {
            if (PreparedLines == null) Prepare();
            export.Write(this, stream);
        }

        /// <summary>The prepared lines cut into pages of LinesPerPage (one empty page at least).</summary>
        internal List<List<string[]>> Pages()
        {
            List<List<string[]>> pages = new List<List<string[]>>();
            for (int i = 0; i < PreparedLines.Count; i += LinesPerPage)
            {
                pages.Add(PreparedLines.Skip(i).Take(LinesPerPage).ToList());
            }
            if (pages.Count == 0) pages.Add(new List<string[]>());
            return pages;
        }
    }

    /// <summary>What the report's parts have in common: the report they belong to.</summary>
    public abstract class Base
    {
        public Report Report { get; protected set; }
    }

    /// <summary>The template's data dictionary: the names of the connections it declares.</summary>
    public class Dictionary
    {
        public List<string> Connections { get; } = new List<string>();
    }

    /// <summary>Printer, copies and whether the print dialog is shown.</summary>
    public class PrintSettings
    {
        public string Printer { get; set; } = string.Empty;
        public bool ShowDialog { get; set; } = true;
        public int Copies { get; set; } = 1;
    }
}
