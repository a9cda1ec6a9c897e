/*
 * Holds one report entry (status kind, master code, text and location) and turns a list of entries
 * into a colour-coded table. The set methods overwrite all four fields in one call, and HexColor
 * derives each entry's colour from its status. ShowStatusReport numbers the rows, fills a
 * DataTable and passes it with a colour legend to NexusLookup.ViewNexusLookup.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Brarara
{
    public class ReportStatus
    {
 


        public enum ReportStatusType
        {
            Infomation, MasterCodeInfomation, Warning, Error
        }

        public ReportStatusType StatusOfReport { get; set; }



        public string MasterCode { get; set; } = "";
        public string Infomation { get; set; } = "";
        public string LocationInClass { get; set; } = "";

        public string HexColor
        {
            // Error, Warning and MasterCodeInfomation each get their own colour; Infomation and
            // any other value fall through to the last return. These strings match
            // ColumnColourIndex in ShowStatusReport, so change both together.
            get
            {
                if (StatusOfReport == ReportStatusType.Error)
                {
                    return "F08080";
                }
                if (StatusOfReport == ReportStatusType.Warning)
                {
                    return "FFC966";
                }
                if (StatusOfReport == ReportStatusType.MasterCodeInfomation)
                {
                    return "c4f8de";
                }
                return "98FB98";
            }
        }



        public void setReportError(string _error, string _Location, bool ThrowError)
        {
            // The Error state is stored before any throw, so the instance still holds it when the
            // exception propagates; the master code is cleared to "".
            setReportStatus(ReportStatusType.Error, "", _error, _Location);
            if (ThrowError)
            {
                throw new Exception(_error);
            }
        }
        public void setReportInfomation(string _infomation, string _Location)
        {
            setReportStatus(ReportStatusType.Infomation, "", _infomation, _Location);
        }

        public void SetMasterCodeInfomation(string _infomation, string _MasterCode, string _Location)
        {
            setReportStatus(ReportStatusType.MasterCodeInfomation, _MasterCode, _infomation, _Location);
        }

        public void SetWarning(string _infomation, string _MasterCode, string _Location)
        {
            setReportStatus(ReportStatusType.Warning, _MasterCode, _infomation, _Location);
        }
        public void setReportStatus(ReportStatusType reportStatus, string _masterCode, string _error, string _Location)
        {
            // Every field is overwritten, so an instance keeps only its latest status; each entry
            // in the list must be a separate instance.
            StatusOfReport = reportStatus;
            MasterCode = _masterCode;
            Infomation = _error;
            LocationInClass = _Location;
        }


        public void ShowStatusReport(List<ReportStatus> ListOfReportStatus)
        {
            // Reads only the list passed in, not this instance's fields; an empty list gives a
            // table with columns but no rows.
            DataTable _dt = new DataTable("NexusLookup");

            _dt.Columns.Add("RECNUM", typeof(string));
            _dt.Columns.Add("Type", typeof(string));
            _dt.Columns.Add("MasterCode", typeof(string));
            _dt.Columns.Add("Description", typeof(string));
            _dt.Columns.Add("ColourIndex", typeof(string));
            int _counter = 0;

            foreach (ReportStatus _report in ListOfReportStatus)
            {
                DataRow _dr = _dt.NewRow();
                // RECNUM is zero-based in list order, so three entries get "0", "1" and "2".
                _dr["RECNUM"] = _counter.ToString();
                _dr["Type"] = _report.StatusOfReport.ToString();
                _dr["MasterCode"] = _report.MasterCode;
                _dr["Description"] = _report.Infomation;
                _dr["ColourIndex"] = _report.HexColor;
                _counter++;
                _dt.Rows.Add(_dr);
            }
            string _caption = "Report Status";
            string _ColumnsHeader = "Error,Warning,Infomation,MasterCode Infomation";
            // Labels and colours pair by position: Error with F08080, Warning with FFC966,
            // Infomation with 98FB98, MasterCode Infomation with c4f8de.
            string[] columnText = { "Error", "Warning",  "Infomation", "MasterCode Infomation" };
            string[] ColumnColourIndex = { "F08080", "FFC966", "98FB98", "c4f8de" };

            // Widths pair by position with DataColumns: Type 10, MasterCode 10, Description 30.
            int[] ColumnWidths = { 10, 10, 30 };
            string[] DataColumns = { "Type", "MasterCode", "Description" };

            NexusLookup.ViewNexusLookup(ref _dt, "", _caption, _ColumnsHeader, columnText, ColumnColourIndex, DataColumns, ColumnWidths);

        }
    }

}
