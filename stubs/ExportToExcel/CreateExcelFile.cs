// Stand-in for the ExportToExcel library's CreateExcelFile (not served by a package registry):
// writes every table of a DataSet to its own worksheet of an .xlsx file through the
// DocumentFormat.OpenXml package. Written from its callers, the report handlers' XLRAW output.
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExportToExcel
{
    public static class CreateExcelFile
    {
        /// <summary>
        /// One worksheet a table, named after it: the column names in the first row, then one row
        /// a data row. Numbers are written as numbers, everything else as text. Returns true;
        /// a file that cannot be written throws.
        /// </summary>
        public static bool CreateExcelDocument(DataSet ds, string excelFilename)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(excelFilename, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbook = document.AddWorkbookPart();
                workbook.Workbook = new Workbook();
                Sheets sheets = workbook.Workbook.AppendChild(new Sheets());
                uint sheetId = 0;
                foreach (DataTable table in ds.Tables)
                {
                    WorksheetPart worksheet = workbook.AddNewPart<WorksheetPart>();
                    SheetData sheetData = new SheetData();
                    worksheet.Worksheet = new Worksheet(sheetData);
                    sheets.Append(new Sheet { Id = workbook.GetIdOfPart(worksheet), SheetId = ++sheetId, Name = SheetName(table.TableName, sheetId) });

                    sheetData.Append(MakeRow(1, table.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName).ToArray()));
                    uint rowIndex = 1;
                    foreach (DataRow row in table.Rows)
                    {
                        sheetData.Append(MakeRow(++rowIndex, row.ItemArray));
                    }
                }
            }
            return true;
        }

        private static Row MakeRow(uint rowIndex, object[] values)
        {
            Row row = new Row { RowIndex = rowIndex };
            for (int i = 0; i < values.Length; i++)
            {
                string reference = ColumnName(i) + rowIndex;
                object value = values[i];
                if (value is byte || value is short || value is int || value is long || value is decimal || value is double || value is float)
                {
                    row.Append(new Cell { CellReference = reference, DataType = CellValues.Number, CellValue = new CellValue(Convert.ToString(value, CultureInfo.InvariantCulture)) });
                }
                else
                {
                    string text = value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
                    row.Append(new Cell { CellReference = reference, DataType = CellValues.InlineString, InlineString = new InlineString(new Text(text)) });
                }
            }
            return row;
        }

        /// <summary>0 gives "A", 25 "Z", 26 "AA".</summary>
        private static string ColumnName(int index)
        {
            string name = string.Empty;
            for (index++; index > 0; index = (index - 1) / 26) name = (char)('A' + (index - 1) % 26) + name;
            return name;
        }

        private static string SheetName(string tableName, uint sheetId)
        {
            string name = new string(tableName.Where(c => "[]:*?/\\".IndexOf(c) < 0).ToArray());
            if (name.Length == 0) name = "Sheet" + sheetId;
            return name.Length > 31 ? name.Substring(0, 31) : name;
        }
    }
}
