/*
 * Collects report data row by row into a shared DataSet, then renders it with FastReport to a
 * preview, a printer, a file, an email, a fax, or an in-memory PDF for a document centre. A caller
 * first loads an XSD with sLoadSchemaFile. For each record it calls AddNewRow, then sUpdateRow
 * once per column, then sCommitRow. It sets output options through sSetReportTemplateParameter and
 * finally calls a print entry point. PrintReportRoutine does the rendering and output, and the
 * doc-centre entry points then insert the result through ETDocCentreDLL using connection values
 * that GetNexusSettings loads. All state sits in static fields, so one job's settings, current
 * row, rendered bytes and processing box stay in place for the next call until they are
 * overwritten.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using FastReport;
using ExportToExcel;
using Brarara.Profile;
using Brarara;
using clsETSMTPFR;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;


namespace ETFReportHandler
{
    /// <summary>
    /// Every member is static and all members share one set of fields. Jobs in one process
    /// therefore have to run one after another, or they overwrite each other's parameters, current
    /// row and output bytes.
    /// </summary>
    public static class ETFReportHandler
    {
        // Array to hold the typecode of each column, so that we can update fields generically
        // Array is fixed size, 255, 255
        public static DataSet dsFastReport = new DataSet();
        /// <summary>
        /// Holds the row built between AddNewRow and sCommitRow. sUpdateRow writes into it by
        /// column index. It belongs to no table's Rows until sCommitRow adds it, and the next
        /// AddNewRow replaces it.
        /// </summary>
        public static DataRow dsFastReportDataRow;
        /// <summary>
        /// Entry [t, c] is the TypeCode of column c in the table at position t of
        /// dsFastReport.Tables, filled by sLoadSchemaFile and read by sUpdateRow to pick a
        /// conversion. Entries beyond the loaded schema keep the enum default TypeCode.Empty, which
        /// sUpdateRow stores as text. A schema with a 256th table or column makes the fill loop
        /// throw, and sLoadSchemaFile reports it.
        /// </summary>
        private static TypeCode[,] _TypeCode = new TypeCode[255, 255];

        /// <summary>
        /// Set only through setDebugMode. When true, most methods log step markers and stack
        /// traces, and the value is passed to every clsETDocCentreDLL created here.
        /// </summary>
        internal static bool bDebugMode = false;

        /// <summary>
        /// Cache for GetSysvars. Its column structure is loaded once, and its rows are replaced on
        /// every lookup.
        /// </summary>
        private static DataTable DtSysvars = new DataTable("sysvars");

        /// <summary>
        /// Assigned from ApplicationPath at each render. The email and fax branches make it the
        /// process current directory, so relative paths resolve against it afterwards: TmpDir
        /// values starting with '.', xmlMAPI.xsd, and the log file.
        /// </summary>
        private static string sStartupPath = string.Empty;
        /// <summary>
        /// Relative base name for the log. bWriteToErrorLog adds the user to it when _NexusUser is
        /// set, and the file is created in whatever the current directory is at the time of each
        /// write.
        /// </summary>
        private static string sLogFileName = "FastReports.log";

        // doccentre global vars
        private static string sSQLSever = string.Empty;
        /// <summary>
        /// sSQLSever, sDatabase, sUserName and sPwd are filled by GetNexusSettings and passed as
        /// connection values to InsertDocumentIntoDocCentre by both PrintReportAndAddToDocCentre
        /// overloads. They stay empty until GetNexusSettings runs.
        /// </summary>
        private static string sDatabase = string.Empty;
        private static string sUserName = string.Empty;
        private static string sPwd = string.Empty;
        /// <summary>
        /// Passed next to the connection fields to InsertDocumentIntoDocCentre by both
        /// PrintReportAndAddToDocCentre overloads. No method here assigns it.
        /// </summary>
        private static string sEncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";
        private static bool bUseIntegratedSecurity = false;

        // Print parameters
        private static string _sReportTemplate = string.Empty;
        /// <summary>
        /// The print fields below are set one at a time by sSetReportTemplateParameter and read by
        /// the parameterless PrintReportAndAddToDocCentre. PrintReportRoutine also reads
        /// _sDestination, _sDebtorCreditor, _sDocumentKey and _sEmailAddress directly, for the
        /// processing box and log lines, whatever arguments it was given.
        /// </summary>
        private static string _sPrinter = string.Empty;
        private static string _sReportName = string.Empty;
        private static string _sFileName = string.Empty;
        private static string _sFileType = string.Empty;
        private static string _sSender = string.Empty;
        private static string _sEmailAddress = string.Empty;
        private static string _sAttachmentType = string.Empty;
        private static string _sSubject = string.Empty;
        private static string _sBody = string.Empty;
        private static string _sDestination = string.Empty;
        /// <summary>
        /// Starts at 1 and becomes frReport.PrintSettings.Copies when the destination is PRINTER.
        /// </summary>
        private static int _iNoOfCopies = 1;

        private static string _sDocumentType = string.Empty;
        private static string _sDocumentKey = string.Empty;
        private static string _sDebtorCreditor = string.Empty;

        private static string _sModule = string.Empty;
        private static string _sXMLFile = string.Empty;
        private static string _sXSDFile = string.Empty;
        /// <summary>
        /// Parsed with Convert.ToDecimal under the current culture, and passed to the
        /// document-centre insert by the parameterless entry point.
        /// </summary>
        private static decimal _dNexusYearPeriod = 0.00m;
        /// <summary>
        /// When true, PrintReportRoutine renders an extra PDF into fileData before handling the
        /// destination, and the parameterless entry point then inserts that PDF into the document
        /// centre. Only the exact text 'Y' sets it.
        /// </summary>
        private static bool PrintToDocCentre = false;

        /// <summary>
        /// Set by sSetNexusUser. It names the per-user log file, the per-user output subfolder, the
        /// USE$MAPI$ sysvar key and the mail request file, and it is the login passed to the
        /// document-centre insert.
        /// </summary>
        private static string _NexusUser = string.Empty;
        private static string _ChildDocument = string.Empty;

        /// <summary>
        /// Only 'Y' moves file and email output into a subfolder named after _NexusUser, and even
        /// then only while _JobStreaming is false.
        /// </summary>
        private static string _UseSubFolder = "N";

        /// <summary>
        /// Exactly 'N' shows the processing box. Any other value leaves it hidden, and the
        /// parameterless entry point also turns off FastReport's progress display.
        /// </summary>
        private static string _SuppressProcessBox = "N";

        /// <summary>
        /// The value 'ELECTRONIC' makes the email branch use SMTP whatever the user's MAPI sysvar
        /// says.
        /// </summary>
        private static string _OriginalOutput = string.Empty;

        /// <summary>
        /// When true, the per-user subfolder is skipped even if _UseSubFolder is 'Y'.
        /// </summary>
        private static bool _JobStreaming = false;

        /// <summary>
        /// PDF bytes from the most recent in-memory render. They are replaced by each render and
        /// read by the document-centre inserts that take bytes.
        /// </summary>
        private static byte[] fileData;
        /// <summary>
        /// Created by the parameterless entry point for each run, or lazily by PrintReportRoutine.
        /// The email branch writes status text to it. The parameterless entry point disposes it and
        /// sets it to null at the end.
        /// </summary>
        private static frmProcessingBox _frmProcessingBox;
        /// <summary>
        /// Result of the last parameterless PrintReportAndAddToDocCentre run, returned by that
        /// method.
        /// </summary>
        private static bool bGlobalResult = false;
        private static bool bThreadSleeping = false;

        private static string NexusSettingSetting1 = string.Empty;
        /// <summary>
        /// Receives Setting2 from the DOCCENTRE settings row. GetNexusSettings compares it with
        /// INSERTWITHNEXUSSECURITY to decide whether the DOCCENTREINSERT row supplies the
        /// connection instead.
        /// </summary>
        private static string NexusSettingSetting2 = string.Empty;
        private static string NexusSettingSetting3 = string.Empty;
        private static string NexusSettingSetting4 = string.Empty;
        private static string NexusSettingSetting5 = string.Empty;

        //office365
        private static string _Office365UserNAME = string.Empty;
        private static string _Office365Pwd = string.Empty;
        /// <summary>
        /// When true, the SMTP send uses _Office365UserNAME and _Office365Pwd in place of the User
        /// and Password values from FXEM.INI.
        /// </summary>
        private static bool _UseIndividualAUthentication = false;

        private static BackgroundWorker bg;

        /// <summary>
        /// Sixteen pairs of a dialog-style description and its extension. Each extension,
        /// uppercased, is also a case of the FILE switch in PrintReportRoutine, which additionally
        /// accepts CSV and XLRAW.
        /// </summary>
        public static string[,] FastReportExportTypes = new String[16, 2] { 
            {"Extensible Markup Language *.xml", "xml"},
            {"Graphics Interchange Format *.gif", "gif"},
            {"Hyper Text Markup Language *.htm", "htm"},
            {"Joint Photographic Experts Group *.jpg", "jpg"},
            {"Microsoft Excel *.xls", "xls"},
            {"Microsoft Excel 2007 *.xlsx", "xlsx"},
            {"Microsoft Powerpoint 2007 *.pptx", "pptx"},
            {"Microsoft Word *.doc", "doc"},
            {"Microsoft Word 2007 *.docx", "docx"},
            {"Portable Document Format *.pdf", "pdf"},
            {"Portable Network Graphics *.png", "png"},
            {"Rich Text Format *.rtf", "rtf"},
            {"Tagged Image File Format *.tif", "tif"},
            {"Text *.txt", "txt"},
            {"Windows Bitmap *.bmp", "bmp"},
            {"Windows Metafile *.wmf", "wmf"}

        };

        #region == PARAMETER FUNCTIONS ==

        /// <summary>
        /// Stores one named setting per call in the static fields used by the print entry points.
        /// The name is trimmed at both ends and matched case-sensitively, while values lose
        /// trailing spaces only. Returns 0 on success and 1 for an unknown name or a value that
        /// fails conversion, logging both cases. A failed conversion leaves the field as it was, so
        /// a caller can check the return and set the value again.
        /// </summary>
        public static int sSetReportTemplateParameter([MarshalAs(UnmanagedType.LPStr)]string sParameterName,
                                              [MarshalAs(UnmanagedType.LPStr)]string sParameterValue)
        {
            // This routine sets class module level variables
            // for use in subsequent routines.
            //
            try
            {
                int iResult = 0;
                // A null name throws on Trim, and the catch returns 1. A null value for any case
                // throws the same way.
                switch (sParameterName.Trim())
                {
                    case "ReportTemplate":
                        _sReportTemplate = sParameterValue.TrimEnd();
                        break;
                    case "Printer":
                        _sPrinter = sParameterValue.TrimEnd();
                        break;
                    case "ReportName":
                        _sReportName = sParameterValue.TrimEnd();
                        break;
                    case "FileName":
                        _sFileName = sParameterValue.TrimEnd();
                        break;
                    case "FileType":
                        _sFileType = sParameterValue.TrimEnd();
                        break;
                    case "Sender":
                        _sSender = sParameterValue.TrimEnd();
                        break;
                    case "EmailAddress":
                        _sEmailAddress = sParameterValue.TrimEnd();
                        break;
                    case "AttachmentType":
                        _sAttachmentType = sParameterValue.TrimEnd();
                        break;
                    case "Subject":
                        _sSubject = sParameterValue.TrimEnd();
                        break;
                    case "Body":
                        _sBody = sParameterValue.TrimEnd();
                        break;
                    case "Destination":
                        _sDestination = sParameterValue.TrimEnd();
                        break;
                    case "NoOfCopies":
                        // Text that is not a whole number, such as '2.5' or '', makes
                        // Convert.ToInt32 throw FormatException. The catch returns 1 and the copy
                        // count keeps its previous value.
                        _iNoOfCopies = Convert.ToInt32(sParameterValue.TrimEnd());
                        break;
                    case "DocumentType":
                        _sDocumentType = sParameterValue.TrimEnd();
                        break;
                    case "DocumentKey":
                        _sDocumentKey = sParameterValue.TrimEnd();
                        break;
                    case "DebtorCreditor":
                        _sDebtorCreditor = sParameterValue.TrimEnd();
                        break;
                    // Parameters required for document centre work
                    case "XmlFile":
                        _sXMLFile = sParameterValue.TrimEnd();
                        break;
                    case "XsdFile":
                        _sXSDFile = sParameterValue.TrimEnd();
                        break;
                    case "NexusYearPeriod":
                        // The decimal separator must match the current culture. For example,
                        // '12.5' parses as 12.5 only where '.' is the decimal separator.
                        _dNexusYearPeriod = Convert.ToDecimal(sParameterValue.TrimEnd());
                        break;
                    case "Module":
                        _sModule = sParameterValue.TrimEnd();
                        break;
                    case "ChildDocument":
                        _ChildDocument = sParameterValue.TrimEnd();
                        break;
                    case "PrintToDocCentre":
                        // Only 'Y' after trimming switches it on. 'y', 'YES' or anything else
                        // switches it off rather than being rejected.
                        if (sParameterValue.Trim().Equals("Y"))
                        {
                            PrintToDocCentre = true;
                        }
                        else
                        {
                            PrintToDocCentre = false;
                        }
                        break;
                    case "UseSubFolder":
                        _UseSubFolder = sParameterValue.TrimEnd();
                        break;
                    case "SuppressProcessBox":
                        _SuppressProcessBox = sParameterValue.TrimEnd();
                        break;
                    case "OriginalOutput":
                        _OriginalOutput = sParameterValue.TrimEnd();
                        break;
                    case "JobStreaming":
                        // Convert.ToBoolean accepts 'True' or 'False' in any letter case, with
                        // surrounding spaces. 'Y' or '1' throws FormatException, so the call
                        // returns 1 and the flag keeps its old value.
                        _JobStreaming = Convert.ToBoolean(sParameterValue.TrimEnd());
                        if (bDebugMode) bWriteToErrorLog("ETFReportHandler:sSetReportTemplateParameter:_JobStreaming: " + _JobStreaming.ToString());
                        break;
                    case "Office365UserNAME":
                        _Office365UserNAME = sParameterValue.TrimEnd();
                        break;
                    case "Office365Pwd":
                        _Office365Pwd = sParameterValue.TrimEnd();
                        break;
                    case "UseIndividualAuthentication":
                        // Parsed the same way as JobStreaming, so 'Y' is rejected with a return of
                        // 1.
                        _UseIndividualAUthentication = Convert.ToBoolean(sParameterValue.TrimEnd());
                        break;
                    default:
                        // Unknown names are logged even with debug off, so a misspelt parameter
                        // shows up in the log.
                        bWriteToErrorLog("ETFReportHandler:sSetReportTemplateParameter:ex:Invalid Parameter name passed in '" + sParameterName.Trim() + "'");
                        iResult = 1;
                        break;
                }
                return iResult;
            }
            catch (Exception ex)
            {
                bWriteToErrorLog("ETFReportHandler:sSetReportTemplateParameter:ex:" + ex.Message);
                if (bDebugMode) bWriteToErrorLog(ex.StackTrace);
                return 1;
            }
        }

        // 
        public static int sSetNexusUser([MarshalAs(UnmanagedType.LPStr)]string sNexusUser)
        {
            // This routine sets class module level variables
            // for use in subsequent routines.
            //
            try
            {
                int iResult = 0;
                // Stored exactly as given, and from then on bWriteToErrorLog appends to a per-user
                // file. If the value is null, TrimEnd throws inside bWriteToErrorLog, and each
                // later log write is dropped in that method's catch.
                _NexusUser = sNexusUser;
                return iResult;
            }
            catch (Exception ex)
            {
                bWriteToErrorLog("ETFReportHandler:sSetNexusUser:ex:" + ex.Message);
                if (bDebugMode) bWriteToErrorLog(ex.StackTrace);
                return 1;
            }
        }


        #endregion

        /// <summary>
        /// Switches debug logging on or off from a flag text. Returns an empty string, or the error
        /// text if the check throws. The numbered 'Debug Mode' markers only appear when debug was
        /// already on before the call, or is on after it.
        /// </summary>
        public static string setDebugMode([MarshalAs(UnmanagedType.LPStr)]string sDebugFlag)
        {
            string sResult = string.Empty;

            if (bDebugMode)
            {
                bWriteToErrorLog("Debug Mode1");
            }

            try
            {
                if (bDebugMode)
                {
                    bWriteToErrorLog("Debug Mode2");
                }

                // Contains is a substring test against the whole pattern. 'Y', 'YES', 'T' and
                // 'TRUE' match, and so does any other piece of it such as 'RU'. 'N', 'NO' and
                // lowercase 'y' turn debug off. A null flag throws inside Contains and is logged
                // with the mode left unchanged.
                if ("Y|YES|T|TRUE".Contains(sDebugFlag))
                {
                    if (bDebugMode)
                    {
                        bWriteToErrorLog("Debug Mode3");
                    }

                    bDebugMode = true;
                }
                else
                {
                    if (bDebugMode)
                    {
                        bWriteToErrorLog("Debug Mode4");
                    }

                    bDebugMode = false;
                }

                if (bDebugMode)
                {
                    bWriteToErrorLog("Debug Mode5");
                }
            }
            catch (Exception ex)
            {
                if (bDebugMode)
                {
                    bWriteToErrorLog("Debug Mode6");
                }

                if (bDebugMode)
                {
                    bWriteToErrorLog("Debug Mode7");
                }

                // Logged even when debug is off, unlike the markers above.
                bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.setDebugMode" + "	" + ex.Message);
                sResult = "ETFReportHandler:setDebugMode:ex:" + ex.Message;
                if (bDebugMode) bWriteToErrorLog(ex.StackTrace);
            }
            finally
            {
                if (bDebugMode)
                {
                    bWriteToErrorLog("Debug Mode " + bDebugMode.ToString());
                }
            }

            return sResult;
        }

        //
        //empty the dataset ready to populate with data
        private static string sEmptyDataSet(ref DataSet ds)
        {
            // This routine clears the current data to get ready for a new instance.

            string sResult = string.Empty;

            try
            {
                // Relations go first because DataSet will not remove a table from its collection
                // while the table takes part in a relation.
                ds.Relations.Clear();
                ds.AcceptChanges();
                // Removes every row from every table before the tables themselves are removed.
                ds.Clear();

                // Remove in a reverse order to save time
                for (int iCounter = ds.Tables.Count - 1; iCounter >= 0; iCounter--)
                {
                    // Counting down keeps each remaining index valid. Removing from the front
                    // would shift the later tables down after every removal.
                    ds.Tables.Remove(ds.Tables[iCounter].TableName.ToString());
                }

                // Returns an empty string on success. On failure the partly emptied DataSet is
                // left as it is, and the message is returned.
                ds.AcceptChanges();
            }
            catch (Exception ex)
            {
                bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.sEmptyDataSet" + "	" + ex.Message);
                sResult = sResult + "ETFReportHandler:sEmptyDataSet:ex: " + ex.Message;
                if (bDebugMode) bWriteToErrorLog(ex.StackTrace);
            }

            return sResult;
        }

        /// <summary>
        /// Replaces dsFastReport with a new DataSet built from the XSD file and records each
        /// column's TypeCode in _TypeCode for sUpdateRow. It must run before AddNewRow, because any
        /// earlier tables and rows are dropped here. Returns an empty string on success, or a
        /// message for a missing file or a schema read error.
        /// </summary>
        public static string sLoadSchemaFile([MarshalAs(UnmanagedType.LPStr)]string sFileName)
        {
            // This routine loads the schema from the given filename.
            //
            string sResult = string.Empty;

            if (bDebugMode)
            {
                bWriteToErrorLog("1: ");
            }

            try
            {
                if (bDebugMode)
                {
                    bWriteToErrorLog("2 debug: " + bDebugMode.ToString());
                }

                // The new DataSet is created before the file check, so after a failed load it has
                // no tables. Later AddNewRow or sCommitRow calls then fail with their own
                // messages.
                dsFastReport = new DataSet();

                if (bDebugMode)
                {
                    bWriteToErrorLog("3");
                }

                if (sResult.Equals(string.Empty))
                {
                    if (bDebugMode)
                    {
                        bWriteToErrorLog("4");
                    }

                    // A missing file is logged and reported in the return text, not thrown.
                    if (File.Exists(sFileName))
                    {
                        if (bDebugMode)
                        {
                            bWriteToErrorLog("5");
                        }

                        dsFastReport.ReadXmlSchema(sFileName);

                        if (bDebugMode)
                        {
                            bWriteToErrorLog("6");
                        }

                        // Table position and column ordinal, in the order ReadXmlSchema created
                        // them, become the indexes into _TypeCode. sUpdateRow finds the table
                        // position again with Tables.IndexOf. For example, a column declared
                        // xs:decimal is recorded as TypeCode.Decimal.
                        for (int iCounter = 0; iCounter < dsFastReport.Tables.Count; iCounter++)
                        {
                            for (int iIndex = 0; iIndex < dsFastReport.Tables[iCounter].Columns.Count; iIndex++)
                            {
                                _TypeCode[iCounter, iIndex] = Type.GetTypeCode(dsFastReport.Tables[iCounter].Columns[iIndex].DataType);
                            }
                        }
                    }
                    else
                    {
                        if (bDebugMode)
                        {
                            bWriteToErrorLog("7");
                        }

                        if (bDebugMode)
                        {
                            bWriteToErrorLog("8");
                        }

                        bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.sLoadSchemaFile" + "	" + "Schema file does not exist '" + sFileName.Trim() + "'");

                        if (bDebugMode)
                        {
                            bWriteToErrorLog("9");
                        }

                        sResult = sResult + "ETFReportHandler:sLoadSchemaFile:Schema file does not exist '" + sFileName.Trim() + "'";

                        if (bDebugMode)
                        {
                            bWriteToErrorLog("10");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (bDebugMode)
                {
                    bWriteToErrorLog("11");
                }

                if (bDebugMode)
                {
                    bWriteToErrorLog("12");
                }

                bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.sLoadSchemaFile" + "	" + ex.Message);

                if (bDebugMode)
                {
                    bWriteToErrorLog("13");
                }

                sResult = sResult + "ETFReportHandler:sLoadSchemaFile:ex:" + ex.Message;
                if (bDebugMode) bWriteToErrorLog(ex.StackTrace);

                if (bDebugMode)
                {
                    bWriteToErrorLog("8: result: " + sResult);
                }
            }

            return sResult;
        }

        /// <summary>
        /// Converts one text value to the column's type and writes it into the current row by
        /// column index. The row must come from AddNewRow on the same table, because indexes and
        /// types are looked up by the table name given here. Returns an empty string, or a message
        /// naming the table and value when conversion or assignment fails, in which case the field
        /// keeps its earlier value.
        /// </summary>
        public static string sUpdateRow([MarshalAs(UnmanagedType.LPStr)]string sTableName, int iFieldIndex, [MarshalAs(UnmanagedType.LPStr)]string sValue)
        {
            // This routine updates a row of data.
            //
            TypeCode fieldType = _TypeCode[dsFastReport.Tables.IndexOf(sTableName), iFieldIndex];
            string sResult = string.Empty;

            try
            {
                // The type lookup above runs before the try. An unknown table name, for which
                // IndexOf returns -1, or a field index outside 0 to 254 therefore throws out to
                // the caller instead of being returned as a message.
                switch (fieldType)
                {
                    case TypeCode.Boolean:
                        // Convert.ToBoolean accepts only 'True' or 'False' text in any letter
                        // case. Other text such as 'Y' throws and is reported.
                        dsFastReportDataRow[iFieldIndex] = Convert.ToBoolean(sValue);
                        break;
                    case TypeCode.DBNull:
                        dsFastReportDataRow[iFieldIndex] = Convert.ToString(sValue);
                        break;
                    case TypeCode.DateTime:
                        // Blank text and '0000/00/00' are skipped, so the field stays DBNull or
                        // its column default. Other text goes through Convert.ToDateTime using the
                        // current culture's date order.
                        if (!sValue.TrimEnd().Equals(string.Empty) && !sValue.TrimEnd().Equals("0000/00/00"))
                        {
                            dsFastReportDataRow[iFieldIndex] = Convert.ToDateTime(sValue);
                        }

                        break;
                    case TypeCode.Decimal:
                        // Decimal and Double parsing uses the current culture, so the decimal
                        // separator in the text must match it. Text such as 'abc' throws and is
                        // reported.
                        dsFastReportDataRow[iFieldIndex] = Convert.ToDecimal(sValue);
                        break;
                    case TypeCode.Double:
                        dsFastReportDataRow[iFieldIndex] = Convert.ToDouble(sValue);
                        break;
                    case TypeCode.Empty:
                        dsFastReportDataRow[iFieldIndex] = Convert.ToString(sValue);
                        break;
                    case TypeCode.Int16:

                        // Values outside -32768 to 32767, such as '40000', throw OverflowException
                        // and are reported, leaving the field unchanged.
                        dsFastReportDataRow[iFieldIndex] = Convert.ToInt16(sValue);
                        break;
                    case TypeCode.Int32:
                        dsFastReportDataRow[iFieldIndex] = Convert.ToInt32(sValue);
                        break;
                    case TypeCode.String:
                        // Stored exactly as passed, including any trailing spaces.
                        dsFastReportDataRow[iFieldIndex] = sValue;
                        break;
                    default:
                        // Any other TypeCode, such as Int64 or Single, gets the raw text. The
                        // DataRow assignment then either converts it to the column type or throws
                        // into the catch.
                        dsFastReportDataRow[iFieldIndex] = Convert.ToString(sValue);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The log line carries the table name and the failing value, which identifies the
                // record in a long load.
                bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.sUpdateRow" + " table:'" + sTableName.TrimEnd() + "'" + "	" + "sValue='" + sValue.TrimEnd() + "'" + "	" + ex.Message);
                sResult = sResult + "ETFReportHandler:sUpdateRow:ex: " + ex.Message;
                if (bDebugMode) bWriteToErrorLog(ex.StackTrace);
            }

            return sResult;
        }


        /// <summary>
        /// Adds the current row to the named table and accepts changes, so the row is held as
        /// unchanged data. Each row can be committed once. Committing it again, or into a table
        /// other than the one that created it, makes Rows.Add throw, and the message is returned.
        /// An unknown table name is reported the same way.
        /// </summary>
        public static string sCommitRow([MarshalAs(UnmanagedType.LPStr)]string sTableName)
        {
            // This routine commits the current row to the given table.
            //
            string sResult = string.Empty;

            try
            {
                dsFastReport.Tables[sTableName].Rows.Add(dsFastReportDataRow);
                // AcceptChanges covers every row in the table, not just the one just added.
                dsFastReport.Tables[sTableName].AcceptChanges();

                if (bDebugMode) bWriteToErrorLog("Table '" + dsFastReport.Tables[sTableName].ToString() +
                                                 "' , row count:'" + dsFastReport.Tables[sTableName].Rows.Count.ToString() + "'");
            }
            catch (Exception ex)
            {
                bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.sCommitRow" + "	" + ex.Message);
                sResult = sResult + "ETFReportHandler:sCommitRow:ex:" + ex.Message;
                if (bDebugMode) bWriteToErrorLog(ex.StackTrace);
            }

            return sResult;
        }

        /// <summary>
        /// Creates a detached row carrying the named table's columns and defaults, and keeps it in
        /// dsFastReportDataRow for sUpdateRow. Any earlier row that was never committed is dropped.
        /// Returns an empty string, or 'ETFReportHandler:AddNewRow' followed directly by the
        /// exception text when the table is not found.
        /// </summary>
        public static string AddNewRow([MarshalAs(UnmanagedType.LPStr)]string sTableName)
        {
            // This routine adds a new row to the given table.
            //
            string sResult;
            sResult = string.Empty;

            if (bDebugMode)
            {
                bWriteToErrorLog("AddNewRow1");
            }

            if (bDebugMode)
            {
                bWriteToErrorLog("AddNewRow2");
            }

            try
            {
                if (bDebugMode)
                {
                    bWriteToErrorLog("AddNewRow4: debug " + bDebugMode.ToString());
                }

                if (bDebugMode)
                {
                    bWriteToErrorLog("AddNewRow4.5: dsname: " + dsFastReport.DataSetName.ToString());
                }

                if (bDebugMode)
                {
                    bWriteToErrorLog("AddNewRow4.6: dsname: '" + sTableName + "'");
                }

                if (bDebugMode)
                {
                    // With debug on, an unknown table name already throws at this log line. With
                    // debug off it throws at NewRow below. Both end in the same catch.
                    bWriteToErrorLog("AddNewRow4.7: dsname: " + dsFastReport.Tables[sTableName].TableName.ToString());
                }

                // Tables[sTableName] gives null for an unknown name, so NewRow throws
                // NullReferenceException, which the catch turns into the returned message.
                dsFastReportDataRow = dsFastReport.Tables[sTableName].NewRow();

                if (bDebugMode)
                {
                    bWriteToErrorLog("AddNewRow5 debugmode: " + bDebugMode.ToString());
                }
            }
            catch (Exception ex)
            {
                if (bDebugMode)
                {
                    bWriteToErrorLog("AddNewRow6: " + ex.Message);
                }

                bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.AddNewRow" + "	" + ex.Message);

                if (bDebugMode)
                {
                    bWriteToErrorLog("AddNewRow9");
                }

                // Unlike the other methods, no stack trace is logged here even in debug mode.
                sResult = sResult + "ETFReportHandler:AddNewRow" + ex.Message;
            }
            finally
            {
                if (bDebugMode)
                {
                    bWriteToErrorLog("AddNewRow10");
                }
            }

            return sResult;
        }

        //procedure to clear the table, and the new resources used.

        public static string sClearTable([MarshalAs(UnmanagedType.LPStr)]string sTableName)
        {
            // This routine clears the current data to get ready for a new instance.
            //
            string sResult = string.Empty;

            try
            {
                // Validate the given name
                sResult = sValidateTableName(sTableName);

                // Rows are cleared only when validation found the table. The table and its columns
                // stay, so new rows can be added without reloading the schema.
                if (sResult.Equals(string.Empty))
                {
                    dsFastReport.Tables[sTableName].Clear();
                }
            }
            catch (Exception ex)
            {
                bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.sClearTable" + "	" + ex.Message);
                sResult = sResult + "ETFReportHandler:sClearTable:ex:" + ex.Message;
                if (bDebugMode) bWriteToErrorLog(ex.StackTrace);
            }

            return sResult;
        }

        /// <summary>
        /// Checks that dsFastReport has a table of that name by calling ToString on the lookup
        /// result. A missing name gives null, the call throws, and the catch logs it and returns a
        /// message. Returns an empty string when the table exists.
        /// </summary>
        private static string sValidateTableName([MarshalAs(UnmanagedType.LPStr)]string sTableName)
        {
            // This routine validates the table name
            //
            string sResult = string.Empty;

            try
            {
                // Verify the table name
                sTableName = dsFastReport.Tables[sTableName].ToString();
            }
            catch
            {
                // A null name throws again inside this catch and leaves the method.
                bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.sValidateTableName" + "	" + "Table Name does not Exist '" + sTableName.ToString().TrimEnd() + "'");
                sResult = "ETFReportHandler:sPopulateData:Table Name does not Exist '" + sTableName.ToString().TrimEnd() + "'";
            }
            return sResult;
        }

        /// <summary>
        /// Writes the rows of every table in dsFastReport to the path, replacing any file already
        /// there. DataSet.WriteXml with a path writes data only and leaves out the schema. Returns
        /// an empty string or the error text.
        /// </summary>
        public static string sOutputXMLFile([MarshalAs(UnmanagedType.LPStr)]string sOutputPath)
        {
            string sResult = string.Empty;
            try
            {
                // Can be called at any point after sLoadSchemaFile to capture the data collected
                // so far.
                dsFastReport.WriteXml(sOutputPath);
            }
            catch (Exception ex)
            {
                bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.sOutputXMLFile" + "	" + ex.Message);
                sResult = "ETFReportHandler:sOutputXMLFile:ex:" + ex.Message;
                if (bDebugMode) bWriteToErrorLog(ex.StackTrace);
            }
            return sResult;
        }

        #region == Framework Routines ==
        //logging of errors
        private static bool bWriteToErrorLog(string sErrorStr)
        {
            // Error logging routine.
            //

            bool functionReturnValue = true;
            // Each call opens the file for append, writes one line made of the local time, two
            // tabs and the trimmed text, then closes it. Nothing stays open between calls.
            string logFileName = sLogFileName;

            try
            {
                // one log file per user when a user is known
                if (!string.IsNullOrEmpty(_NexusUser.TrimEnd()))
                {
                    // With _NexusUser 'abc', 'FastReports.log' becomes 'FASTREPORTS' and then
                    // 'FASTREPORTS_ABC.LOG', so each user appends to a separate file in the
                    // current directory.
                    logFileName = sLogFileName.ToUpper().Replace(".LOG", "").TrimEnd();
                    logFileName = logFileName + "_" + _NexusUser.TrimEnd().ToUpper().TrimEnd() + ".LOG";
                }
                string finalSTR = DateTime.Now + "		" + sErrorStr.TrimEnd();
                // The relative name is resolved at each write, so log lines written after the
                // email or fax branch changes the current directory go to a file in the new
                // directory.
                StreamWriter tw = new StreamWriter(logFileName, true);
                tw.WriteLine(finalSTR);
                tw.Flush();
                tw.Dispose();
                tw.Close();
            }
            catch (Exception ex)
            {
                // Failures are visible only in the debugger output, never to the caller, apart
                // from this false result.
                functionReturnValue = false;
                // A failed write is reported through the return value, not thrown, so a call made
                // from inside another catch keeps that catch's own error.
                Debug.WriteLine("Error writing to log file:ex:" + ex.Message);
            }
            finally { }
            return functionReturnValue;
        }

        /// <summary>
        /// Public entry that passes its arguments straight to the full PrintReportRoutine overload
        /// and turns any exception that escapes it into false with a log line. The routine still
        /// reads _sDestination, _SuppressProcessBox, _OriginalOutput and other static fields, so
        /// options set earlier through sSetReportTemplateParameter also affect this call.
        /// </summary>
        public static bool PrintReport(string sReportTemplate, string sPrinter, string sReportName, string sFileName, string sFileType, string sSender,
                               string sEmailAddress, string sAttachmentType, string sSubject, string sBody, string sDestination, int iNoCopies)
        {

            bool bResult = true;
            try
            {
                bResult = PrintReportRoutine(sReportTemplate, sPrinter, sReportName, sFileName, sFileType, sSender,
                                                sEmailAddress, sAttachmentType, sSubject, sBody, sDestination, iNoCopies);

            }
            catch (Exception ex)
            {
                // Failures the routine catches and reports itself come back as false without
                // reaching this catch.
                bResult = false;
                bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.PrintReport" + "	" + ex.Message);
            }

            return bResult;

        }

        /// <summary>
        /// Renders the report without output, with the same log text on failure as PrintReport.
        /// </summary>
        public static bool PrintReportNotPrint(string sReportTemplate, string sPrinter, string sReportName, string sFileName, string sFileType, string sSender,
                               string sEmailAddress, string sAttachmentType, string sSubject, string sBody, string sDestination, int iNoCopies)
        {
            bool bResult = true;
            try
            {
                // Only the template, report name, file name and copies are passed on. The
                // four-argument overload renders a PDF into fileData and sets _sFileName and
                // _sFileType. The printer, mail and destination arguments are not passed.
                bResult = PrintReportRoutine(sReportTemplate, sReportName, sFileName, iNoCopies);
            }
            catch (Exception ex)
            {
                bResult = false;
                bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.PrintReport" + "	" + ex.Message);
            }
            return bResult;

        }

        /// <summary>
        /// Loads the template, binds it to dsFastReport, prepares it and exports it as PDF into
        /// memory, leaving the bytes in fileData for a document-centre insert. An empty file name
        /// becomes a new GUID plus '.pdf', stored in _sFileName. Returns true on success. Any
        /// failure is rethrown as a new exception that carries only the original message text.
        /// </summary>
        private static bool PrintReportRoutine(string sReportTemplate, string sReportName, string sFileName, int iNoCopies)
        {
            try
            {
                // Prepare the report from the framework into a PDF in memory
                Report frReport = new Report();

                frReport.Load(sReportTemplate);

                // .NET Single RegistereData only max input is a System.Data.DataSet
                frReport.Report.Dictionary.Connections.Clear();
                // Connections saved in the template were cleared just before this, so the report's
                // data comes only from the tables registered from dsFastReport.
                frReport.Report.RegisterData(dsFastReport);

                // Specify the default preview property
                FastReport.Utils.Config.ReportSettings.ShowProgress = false;
                // These are process-wide FastReport settings, so they stay off for every later
                // report in the same process.
                FastReport.Utils.Config.ReportSettings.ShowPerformance = false;

                // Store the current path
                sStartupPath = ApplicationPath(); //get starting paths

                // The name is needed because the caller keeps it with the PDF bytes, even though
                // nothing is written to disk here.
                if (sFileName.Equals(string.Empty))
                {
                    sFileName = Guid.NewGuid().ToString() + ".pdf";
                }

                // Prepare the report
                frReport.Prepare();

                MemoryStream ms = new MemoryStream();
                FastReport.Export.Pdf.PDFExport PDFExportObj = new FastReport.Export.Pdf.PDFExport();
                // The PDF is written to memory only. ToArray copies the bytes out, and fileData
                // keeps them until the next in-memory render.
                frReport.Export(PDFExportObj, ms);
                fileData = new byte[ms.Length];
                fileData = ms.ToArray();
                // Overwrites the file name and type for the whole class, so a later parameterless
                // run sees these values unless new parameters are set.
                _sFileName = sFileName;
                _sFileType = "PDF";
            }
            catch (Exception ex)
            {
                // Only the message text survives. Callers see 'PrintReportRoutine:ex' followed by
                // the original message, without the original stack.
                throw new Exception("PrintReportRoutine:ex" + ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Rewrites a full file path so the file goes into a subfolder named after _NexusUser
        /// beneath its folder, creating that folder if needed. It acts only when _UseSubFolder is
        /// 'Y', job streaming is off and a user is set. Otherwise the path is left alone. Returns
        /// false only when splitting the path throws, for example for a name with no backslash.
        /// </summary>
        private static bool AppendFileOutputSubFolder(ref string sFileName)
        {
            // This routine appends a subfolder to the file output
            //

            try
            {
                if (bDebugMode) bWriteToErrorLog("AppendFileOutputSubFolder _UseSubFolder.TrimEnd(): " + _UseSubFolder.TrimEnd());
                if (bDebugMode) bWriteToErrorLog("AppendFileOutputSubFolder _JobStreaming: " + _JobStreaming.ToString());
                // When the condition fails, sFileName is not touched and the method returns true.
                if (_UseSubFolder.TrimEnd().Equals("Y") && _JobStreaming == false)
                {
                    string sAppendedFileName = sFileName;

                    //Create a subfolder equal to the login of the person logged in
                    string sUserName = _NexusUser.TrimEnd();
                    if (!sUserName.Equals(string.Empty))
                    {
                        // ipos is the last backslash. The part after it, with trailing spaces
                        // dropped, is the file name, and the part before it is the folder. For
                        // 'C:\out\inv.pdf', ipos is 6, giving 'inv.pdf' and 'C:\out', which become
                        // 'C:\out\ABC\inv.pdf' for user 'ABC'.
                        int ipos = sFileName.LastIndexOf("\\");
                        string sFileNameOnly = sFileName.Substring(ipos + 1, sFileName.TrimEnd().Length - 1 - ipos);
                        string sLocalLocation = sFileName.Substring(0, ipos);

                        sLocalLocation = System.IO.Path.Combine(sLocalLocation, sUserName);

                        sAppendedFileName = System.IO.Path.Combine(sLocalLocation, sFileNameOnly);

                        // A CreateDirectory call that returns normally but leaves no folder is
                        // only logged, and the subfolder path is still used.
                        if (!System.IO.Directory.Exists(sLocalLocation))
                        {
                            try
                            {

                                System.IO.Directory.CreateDirectory(sLocalLocation.TrimEnd());
                                if (!System.IO.Directory.Exists(sLocalLocation.TrimEnd()))
                                {
                                    bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.sOutputXMLFile" + "	" + " Can not create SubFolder - IO error '" + sLocalLocation.TrimEnd() + "'");
                                }
                            }
                            catch (Exception exxx)
                            {
                                bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.sOutputXMLFile" + "	" + " Can not create SubFolder '" + sLocalLocation.TrimEnd() + "'" + exxx.Message);
                                // If creating the folder throws, the path falls back to the
                                // original name, so output goes to the parent folder instead of
                                // failing.
                                sAppendedFileName = sFileName;
                            }
                        }

                    }
                    // With no user set, sAppendedFileName still holds the original name, so this
                    // assignment changes nothing.
                    sFileName = sAppendedFileName;
                }
            }
            catch (Exception ex)
            {
                bWriteToErrorLog("File Export, Error creating subfolder for user '" + sUserName + "'" +
                                 Environment.NewLine + ex.Message.ToString());
                return false;
            }
            return true;
        }



        /// <summary>
        /// Renders the template against dsFastReport and sends it to the destination named by
        /// sDestination: VIEW, PRINTER, FILE, EMAIL or FAX. Any other value does nothing further
        /// and returns true. When PrintToDocCentre is set, it first keeps a PDF copy in fileData.
        /// Returns false for the logged failures in FILE, EMAIL and FAX, and true otherwise.
        /// Exceptions from loading, from the doc-centre render, or from VIEW and PRINTER are not
        /// caught here and reach the caller.
        /// </summary>
        private static bool PrintReportRoutine(string sReportTemplate, string sPrinter, string sReportName, string sFileName, string sFileType, string sSender,
                                                 string sEmailAddress, string sAttachmentType, string sSubject, string sBody, string sDestination, int iNoCopies)
        {

            // The box is created once and reused until the parameterless entry point disposes it.
            // The EMAIL branch writes status text to it, so it must exist before that branch runs.
            if (_frmProcessingBox == null)
            {
                _frmProcessingBox = new frmProcessingBox();
                _frmProcessingBox.progressBar1.Enabled = true;
            }

            // Runs pending window messages so the box can paint. The email branch repeats this
            // between slow steps for the same reason.
            Application.DoEvents();

            // Whether the box appears depends on the static _sDestination, not on the sDestination
            // argument, and only when _SuppressProcessBox is exactly 'N'.
            if (_sDestination.Trim().ToUpper().Equals("EMAIL"))
            {
                if (_SuppressProcessBox.TrimEnd() == "N")
                {
                    _frmProcessingBox.Show();
                }
            }

            // Only trailing spaces are removed: 'email ' matches EMAIL, while ' email' matches no
            // case and the method returns true without output.
            sDestination = sDestination.ToUpper().TrimEnd();

            // Print the report from the framework to the requested destination
            if (bDebugMode) bWriteToErrorLog("PrintReport 1");
            Report frReport = new Report();

            if (bDebugMode) bWriteToErrorLog("PrintReport 2: report Template: '" + sReportTemplate + "'");
            frReport.Load(sReportTemplate);
            if (bDebugMode) bWriteToErrorLog("PrintReport 3");

            // .NET Single RegistereData only max input is a System.Data.DataSet
            if (bDebugMode) bWriteToErrorLog("PrintReport 4");
            // Unlike the four-argument overload, this path does not clear the template's own
            // connections before registering the DataSet.
            frReport.Report.RegisterData(dsFastReport);

            if (bDebugMode) bWriteToErrorLog("PrintReport 5");

            // Store the current path
            sStartupPath = ApplicationPath(); //get starting paths
            if (bDebugMode) bWriteToErrorLog("PrintReport 6: Destination: '" + sDestination + "'");
            // The PDF kept here is a separate render from the destination output below. _sFileName
            // gets the given name or a new GUID name, and the parameterless entry point later cuts
            // it down to the file-name part for the insert.
            if (PrintToDocCentre)
            {
                if (sFileName.Equals(string.Empty))
                {
                    Guid id = Guid.NewGuid();
                    sFileName = id.ToString() + ".pdf";
                }

                // Prepared here only for the in-memory PDF. Each destination below prepares the
                // report again where it needs to.
                frReport.Prepare();

                MemoryStream ms = new MemoryStream();
                FastReport.Export.Pdf.PDFExport PDFExportObj = new FastReport.Export.Pdf.PDFExport();
                FastReport.Utils.Config.ReportSettings.ShowProgress = false;
                frReport.Export(PDFExportObj, ms);
                fileData = new byte[ms.Length];
                fileData = ms.ToArray();
                _sFileName = sFileName;
                _sFileType = "PDF";
                  

            }


            if (bDebugMode) bWriteToErrorLog("sDestination: " + sDestination);
            // Refreshes the report object before the destination switch, after the optional PDF
            // render above.
            frReport.Refresh();

            switch (sDestination)
            {
                // Opens FastReport's preview window for the report. Nothing is written to disk.
                case "VIEW":
                    if(bDebugMode) bWriteToErrorLog("PrintReport 7");
                    frReport.Show();
                    if (bDebugMode) bWriteToErrorLog("PrintReport 8");
                   
                    string sFocus = string.Empty;

                    if (bDebugMode) bWriteToErrorLog("PrintReport 9");
                    break;

                // An empty printer name keeps the printer stored in the template or the system
                // default.
                case "PRINTER":

                    // Set the number of Copies and print
                    if (sPrinter != "")
                    {
                        frReport.PrintSettings.Printer = sPrinter;
                    }
                    // No dialog appears, so the job goes straight to the printer with the copy
                    // count from iNoCopies.
                    frReport.PrintSettings.ShowDialog = false;
                    frReport.PrintSettings.Copies = iNoCopies;
                    FastReport.Utils.Config.ReportSettings.ShowProgress = false;
                    // Prepared after the settings are applied, so the job uses them.
                    frReport.Prepare();
                    
                    //      WINDOWS DRIVER PRINTING
                    frReport.Print();
                    break;

                // Exports to the named file in the format chosen by sFileType. The only change to
                // the path is the per-user subfolder rule.
                case "FILE":

                    // Output to a file in the requested format
                    try
                    {
                        if (bDebugMode) bWriteToErrorLog("778 File Output Filename: '" + sFileName + "'");
                        // A file name is required here, unlike the email branch, which generates
                        // one. The name is used as given, whether relative or full.
                        if (sFileName.Equals(string.Empty))
                        {
                            bWriteToErrorLog("Not a valid file name:output type = file");

                            return false;
                        }
                        string sAppendedFileName = string.Empty;
                        try
                        {
                            if (bDebugMode) bWriteToErrorLog("PrintReportRoutine _UseSubFolder.TrimEnd(): " + _UseSubFolder.TrimEnd());
                            if (bDebugMode) bWriteToErrorLog("PrintReportRoutine _JobStreaming: " + _JobStreaming.ToString());

                            //Create the tree folder
                            if (_UseSubFolder.TrimEnd().Equals("Y") && _JobStreaming == false)
                            {
                                //Create a subfolder equal to the login of the person logged in
                                sAppendedFileName = sFileName;
                                // This is the same rule as AppendFileOutputSubFolder: with user
                                // 'ABC', 'C:\out\inv.pdf' becomes 'C:\out\ABC\inv.pdf'. With no
                                // user, sAppendedFileName is the unchanged name.
                                string sUserName = _NexusUser.TrimEnd();
                                if (!sUserName.Equals(string.Empty))
                                {
                                    int ipos = sFileName.LastIndexOf("\\");
                                    string sFileNameOnly = sFileName.Substring(ipos + 1, sFileName.TrimEnd().Length - 1 - ipos);
                                    string sLocalLocation = sFileName.Substring(0, ipos);

                                    sLocalLocation = System.IO.Path.Combine(sLocalLocation, sUserName);

                                    sAppendedFileName = System.IO.Path.Combine(sLocalLocation, sFileNameOnly);
                                    // If creating the folder throws, the name falls back to the
                                    // original path. A folder that is still missing after a normal
                                    // return is only logged.
                                    if (!System.IO.Directory.Exists(sLocalLocation))
                                    {
                                        try
                                        {
                                            System.IO.Directory.CreateDirectory(sLocalLocation.TrimEnd());
                                            if (!System.IO.Directory.Exists(sLocalLocation.TrimEnd()))
                                            {
                                                bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.sOutputXMLFile" + "	" + " Can not create SubFolder - IO error '" + sLocalLocation.TrimEnd() + "'");

                                            }
                                        }
                                        catch (Exception exxx)
                                        {
                                            bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.sOutputXMLFile" + "	" + " Can not create SubFolder '" + sLocalLocation.TrimEnd() + "'" + exxx.Message);
                                            sAppendedFileName = sFileName;
                                        }
                                    }

                                }
                                // Assigned only inside the subfolder branch. Without that branch,
                                // sFileName stays as passed.
                                sFileName = sAppendedFileName;
                            }
                        }
                        catch (Exception ex)
                        {
                            bWriteToErrorLog("File Export, Error creating subfolder for user '" + sUserName + "'" +
                                             Environment.NewLine + ex.Message.ToString());
                            return false;
                        }
                        
                        // 'pdf ' becomes 'PDF'. A type that matches no case writes nothing, and
                        // the method still returns true.
                        sFileType = sFileType.ToUpper().TrimEnd();
                            switch (sFileType)
                            {
                                // Each case prepares the report and exports it with the matching
                                // FastReport exporter straight to sFileName, replacing any file
                                // already there.
                                case "XML":
                                    frReport.Prepare();
                                    FastReport.Export.Xml.XMLExport XMLExportObj = new FastReport.Export.Xml.XMLExport();
                                    frReport.Export(XMLExportObj, sFileName);
                                    break;
                                case "XLS":
                                    frReport.Prepare();
                                    FastReport.Export.Xml.XMLExport XLSExportObj = new FastReport.Export.Xml.XMLExport();
                                    frReport.Export(XLSExportObj, sFileName);
                                    break;
                                case "GIF":
                                    frReport.Prepare();
                                    FastReport.Export.Image.ImageExport GIFExportObj = new FastReport.Export.Image.ImageExport();
                                    GIFExportObj.ImageFormat = FastReport.Export.Image.ImageExportFormat.Gif;
                                    frReport.Export(GIFExportObj, sFileName);
                                    break;
                                case "HTM":
                                    frReport.Prepare();
                                    FastReport.Export.Html.HTMLExport HTMLExportObj = new FastReport.Export.Html.HTMLExport();
                                    frReport.Export(HTMLExportObj, sFileName);
                                    break;
                                case "JPG":
                                    frReport.Prepare();
                                    FastReport.Export.Image.ImageExport JPGExportObj = new FastReport.Export.Image.ImageExport();
                                    JPGExportObj.ImageFormat = FastReport.Export.Image.ImageExportFormat.Jpeg;
                                    frReport.Export(JPGExportObj, sFileName);
                                    break;
                                case "DOC":
                                    frReport.Prepare();
                                    FastReport.Export.RichText.RTFExport DOCExportObj = new FastReport.Export.RichText.RTFExport();
                                    frReport.Export(DOCExportObj, sFileName);
                                    break;
                                case "PDF":
                                    frReport.Prepare();
                                    FastReport.Export.Pdf.PDFExport PDFExportObj = new FastReport.Export.Pdf.PDFExport();
                                    frReport.Export(PDFExportObj, sFileName);
                                    break;
                                case "PNG":
                                    frReport.Prepare();
                                    FastReport.Export.Image.ImageExport PNGExportObj = new FastReport.Export.Image.ImageExport();
                                    PNGExportObj.ImageFormat = FastReport.Export.Image.ImageExportFormat.Png;
                                    frReport.Export(PNGExportObj, sFileName);
                                    break;
                                case "RTF":
                                    frReport.Prepare();
                                    FastReport.Export.RichText.RTFExport RTFExportObj = new FastReport.Export.RichText.RTFExport();
                                    frReport.Export(RTFExportObj, sFileName);
                                    break;
                                case "TIF":
                                    frReport.Prepare();
                                    FastReport.Export.Image.ImageExport TIFFExportObj = new FastReport.Export.Image.ImageExport();
                                    TIFFExportObj.ImageFormat = FastReport.Export.Image.ImageExportFormat.Tiff;
                                    frReport.Export(TIFFExportObj, sFileName);
                                    break;
                                case "TXT":
                                    frReport.Prepare();
                                    FastReport.Export.Text.TextExport TXTExportObj = new FastReport.Export.Text.TextExport();
                                    // With PageBreaks false, the text output runs on from one page
                                    // to the next with no break markers.
                                    TXTExportObj.PageBreaks = false;
                                    frReport.Export(TXTExportObj, sFileName);
                                    break;
                                case "BMP":
                                    frReport.Prepare();
                                    FastReport.Export.Image.ImageExport BMPExportObj = new FastReport.Export.Image.ImageExport();
                                    BMPExportObj.ImageFormat = FastReport.Export.Image.ImageExportFormat.Bmp;
                                    frReport.Export(BMPExportObj, sFileName);
                                    break;
                                case "WMF":
                                    frReport.Prepare();
                                    FastReport.Export.Image.ImageExport WMFExportObj = new FastReport.Export.Image.ImageExport();
                                    WMFExportObj.ImageFormat = FastReport.Export.Image.ImageExportFormat.Wmf;
                                    frReport.Export(WMFExportObj, sFileName);
                                    break;
                                case "CSV":
                                    frReport.Prepare();
                                    FastReport.Export.Csv.CSVExport CSVExportObj = new FastReport.Export.Csv.CSVExport();
                                    frReport.Export(CSVExportObj, sFileName);
                                    break;
                                case "XLSX":
                                    frReport.Prepare();
                                    FastReport.Export.OoXML.Excel2007Export XLSXExportObj = new FastReport.Export.OoXML.Excel2007Export();
                                    frReport.Export(XLSXExportObj, sFileName);
                                    break;
                                case "PPTX":
                                    frReport.Prepare();
                                    FastReport.Export.OoXML.PowerPoint2007Export PPTXExportObj = new FastReport.Export.OoXML.PowerPoint2007Export();
                                    frReport.Export(PPTXExportObj, sFileName);
                                    break;
                                case "DOCX":
                                    frReport.Prepare();
                                    FastReport.Export.OoXML.Word2007Export DOCXExportObj = new FastReport.Export.OoXML.Word2007Export();
                                    frReport.Export(DOCXExportObj, sFileName);
                                    break;
                                // Writes the raw dsFastReport tables to a workbook through
                                // CreateExcelFile, without preparing the report layout. For
                                // example, 'C:\out\data.xlraw' is written as 'C:\out\data.xlsx'.
                                case "XLRAW":
                                    //Name is changed to .xlsx for the raw data export
                                    sFileName = sFileName.Replace(".xlraw".ToUpper(), ".xlsx".ToUpper());
                                    sFileName = sFileName.Replace(".xlraw", ".xlsx");
                                    CreateExcelFile.CreateExcelDocument(dsFastReport, sFileName);
                                    break;
                                default:
                                    break;
                            }
                    }
                    catch (Exception ex)
                    {
                        // Any export or path error in the FILE branch is logged and returned as
                        // false.
                        bWriteToErrorLog("File Export error " + ex.Message.ToString());

                        return false;
                    }

                    break;

                // Exports the report into the output folder, then sends it. When the user's
                // USE$MAPI$ sysvar is 'Y', a request file is handed to ETSN.EXE; otherwise the
                // file goes by SMTP through clsETSMTPFR. Settings come from FXEM.INI under
                // LanveTor.Utils.SNexusLocation and from sysvars. Each failed check logs the
                // debtor/creditor, key and address fields and returns false.
                case "EMAIL":
                    Application.DoEvents();
                    _frmProcessingBox.lblProcessStatus.Text = "Initialising Objects";
                    // arrBCCStr collects the recipients, and arrCCStr collects the sender
                    // addresses when BCCSelf is 'Y'. arrCopyStr is passed to SendMail empty.
                    // arrFiles carries the single exported file.
                    List<String> arrBCCStr = new List<String>();
                    List<String> arrCopyStr = new List<String>();
                    List<String> FailedRecipients = new List<String>();
                    List<String> arrCCStr = new List<String>();
                    List<String> arrFiles = new List<String>();

                    // Port 25 is used unless the Server value carries its own port after a comma.
                    int iPort = 25;
                    Application.DoEvents();

                    // Send the report to the email address
                    if (bDebugMode) bWriteToErrorLog("PrintReport 11");
                    FastReport.Export.Email.EmailExport emReport = new FastReport.Export.Email.EmailExport();
                    if (bDebugMode) bWriteToErrorLog("PrintReport 12");

                    try
                    {
                        _frmProcessingBox.lblProcessStatus.Text = "Checking email parameters...";
                        Application.DoEvents();
                        Ini oIni = new Ini(LanveTor.Utils.SNexusLocation + @"\FXEM.INI");

                        if (bDebugMode) bWriteToErrorLog("PrintReport 13");

                        LanveTor.Utils.GetNexusLocation();

                        if (bDebugMode) bWriteToErrorLog("PrintReport 14 Nexus Location: '" + LanveTor.Utils.GetNexusLocation() + "'");
                        if (bDebugMode) bWriteToErrorLog("PrintReport 15 Nexus Location: '" + LanveTor.Utils.SNexusLocation + @"\FXEM.INI'");

                        // Path.Combine drops the location as the file part is rooted, so the name is set again in full
                        oIni.Name = System.IO.Path.Combine(LanveTor.Utils.SNexusLocation, @"\FXEM.INI");
                        oIni.Name = LanveTor.Utils.SNexusLocation + @"\FXEM.INI";
                        // Server may be 'host' or 'host,port'. It is split further down.
                        string sMailServer = oIni.GetValue("EMAIL", "Server", "");
                        if (bDebugMode) bWriteToErrorLog("PrintReport smtp server: '" + sMailServer + "'");

                        string sUserName = oIni.GetValue("EMAIL", "User", "");
                        if (bDebugMode) bWriteToErrorLog("PrintReport User server: '" + sUserName + "'");

                        string sPassword = oIni.GetValue("EMAIL", "Password", "");

                        // The TmpDir value read here is replaced at the sysvar lookup further
                        // down, which always assigns sTempDir.
                        string sTempDir = oIni.GetValue("BOTH", "TmpDir", ".");
                        if (bDebugMode) bWriteToErrorLog("PrintReport sTempDir: '" + sTempDir + "'");

                        if (bDebugMode) bWriteToErrorLog("PrintReport 16");
                        // The per-user sysvar name is USE$MAPI$ followed by the trimmed user. Only
                        // a value of exactly 'Y' selects the ETSN.EXE hand-off.
                        string sUseMAPI = GetSysvars("USE$MAPI$" + _NexusUser.Trim());
                        if (bDebugMode) bWriteToErrorLog("PrintReport sUseMAPI: '" + sUseMAPI + "'");

                        if (bDebugMode) bWriteToErrorLog("PrintReport 17");
                        // With 'Y', every sender address is also added to arrCCStr before the
                        // send.
                        string sAddMAIN = oIni.GetValue("EMAIL", "BCCSelf", "");
                        Application.DoEvents();

                        string sAttFileName = string.Empty;
                        string[] sSenderArray = new string[1];
                        string[] sRecipientArray = new string[1];
                        string[] sBCCRecipientArray = new string[1];

                        if (bDebugMode) bWriteToErrorLog("PrintReport 17.1 _OriginalOutput: '" + _OriginalOutput + "'");
                        // An ELECTRONIC original output forces the SMTP path whatever the sysvar
                        // says, so all the SMTP checks below apply.
                        if (_OriginalOutput.TrimEnd() == "ELECTRONIC") { sUseMAPI = "N"; }
                        // A blank sender falls back to the INI EmailAddress. If that is blank as
                        // well, the send stops with false.
                        if (sSender.Length <= 0)
                        {
                            sSender = oIni.GetValue("EMAIL", "EmailAddress", "");
                        }

                        if (sSender.Length <= 0)
                        {
                            bWriteToErrorLog("Sender email address not set up");
                            bWriteToErrorLog("Debtor/Creditor: '" + _sDebtorCreditor + "' key '" + _sDocumentKey + "' Email: '" + _sEmailAddress + "'");
                            return false;
                        }

                        if (bDebugMode)
                        {
                            bWriteToErrorLog("PrintReport 18");
                        }

                        // A mail server is needed only for SMTP. The ETSN.EXE hand-off does not
                        // use it.
                        if (sUseMAPI != "Y")
                        {
                            if (sMailServer.Length <= 0)
                            {
                                bWriteToErrorLog("SMTP Server has not been set up");
                                bWriteToErrorLog("Debtor/Creditor: '" +  _sDebtorCreditor + "' key '"  + _sDocumentKey + "' Email: '" + _sEmailAddress + "'");
                                return false;
                            }
                        }

                        if (bDebugMode) bWriteToErrorLog("PrintReport 19");
                        // Recipient, subject and body are required only on the SMTP path. The
                        // ETSN.EXE hand-off accepts them blank.
                        if (sEmailAddress.Length <= 0 && sUseMAPI != "Y")
                        {
                            bWriteToErrorLog("Recipient email address is blank");
                            bWriteToErrorLog("Debtor/Creditor: '" + _sDebtorCreditor + "' key '" + _sDocumentKey + "' Email: '" + _sEmailAddress + "'");
                            return false;
                        }

                        if (sSubject.Length <= 0 && sUseMAPI != "Y")
                        {
                            bWriteToErrorLog("Subject is blank");
                            bWriteToErrorLog("Debtor/Creditor: '" + _sDebtorCreditor + "' key '" + _sDocumentKey + "' Email: '" + _sEmailAddress + "'");
                            return false;
                        }

                        if (sBody.Length <= 0 && sUseMAPI != "Y")
                        {
                            bWriteToErrorLog("Body is blank");
                            bWriteToErrorLog("Debtor/Creditor: '" + _sDebtorCreditor + "' key '" + _sDocumentKey + "' Email: '" + _sEmailAddress + "'");
                            return false;
                        }
                        if (bDebugMode) bWriteToErrorLog("PrintReport 20");

                        iPort = 25;
                        Application.DoEvents();
                        // 'mailhost,587' splits into server 'mailhost' and port 587. A plain host
                        // keeps port 25. A port that is not a number throws, and the catch returns
                        // false.
                        string[] servers = sMailServer.Split(',');
                        if (servers.Length > 1)
                        {
                            iPort = Convert.ToInt32(servers[1].TrimEnd());
                        }
                        sMailServer = servers[0].TrimEnd();

                        if (bDebugMode) bWriteToErrorLog("PrintReport 22");

                        if (bDebugMode) bWriteToErrorLog("Body: " + emReport.MessageBody);
                        if (bDebugMode) bWriteToErrorLog("Subject: " + emReport.Subject);
                        if (bDebugMode) bWriteToErrorLog("Aaddress: " + emReport.Address);

                        // The output folder comes from the ETFRFileOutputLocation sysvar, or
                        // ETFRXMLSPOOLPATH when that is blank. If both are empty, Path.Combine
                        // below leaves file names relative to the current directory.
                        sTempDir = GetSysvars("ETFRFileOutputLocation").Trim();
                        if (sTempDir.CompareTo(string.Empty) == 0)
                        {
                            sTempDir = GetSysvars("ETFRXMLSPOOLPATH");
                        }
                        if (bDebugMode) bWriteToErrorLog("PrintReport sTempDir: '" + sTempDir + "'");

                        // The attachment type gives the generated file's extension, for example
                        // 'PDF' gives '.pdf'.
                        string strExt = "." + sAttachmentType.ToLower();

                        // With no file name, the attachment name is the report name plus the last
                        // eight digits of the current tick count, for example 'INV-12345678'.
                        if (sFileName.Trim().CompareTo(string.Empty) == 0)
                        {
                            sAttFileName = sReportName + "-" + DateTime.Now.Ticks.ToString().Substring(DateTime.Now.Ticks.ToString().Length - 8);
                        }

                        //---------------------------------------------------
                        Environment.CurrentDirectory = sStartupPath;   // See HELP Local Current directory

                        // A folder such as '.\spool' is made absolute against the current
                        // directory, which was just set to sStartupPath.
                        if (sTempDir.StartsWith(@"."))
                        {
                            sTempDir = System.IO.Path.GetFullPath(sTempDir);
                        }

                        // A given name is joined to the output folder. Path.Combine returns a
                        // rooted name such as 'C:\out\inv.pdf' unchanged, so such a file is
                        // written where it names instead.
                        if (sFileName.Trim().CompareTo(string.Empty) == 0)
                        {
                            sFileName = System.IO.Path.Combine(sTempDir, sAttFileName + strExt);
                        }
                        else
                        {
                            sFileName = System.IO.Path.Combine(sTempDir, sFileName);
                        }
                        
                        // A folder that cannot be created is only logged here. The export further
                        // down then throws if the folder is still missing, and the catch returns
                        // false.
                        if (!System.IO.Directory.Exists(sTempDir))
                        {
                            try
                            {
                                System.IO.Directory.CreateDirectory(sTempDir.TrimEnd());
                                if (!System.IO.Directory.Exists(sTempDir.TrimEnd()))
                                {
                                    bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "Export error exporting file for email:" + "	" + " Can not access Report Output Folder - IO error '" + sTempDir.TrimEnd() + "'");
                                }
                            }
                            catch (Exception exxx)
                            {
                                bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "Export error exporting file for email:" + "	" + " Can not access Report Output Folder - IO error '" + sTempDir.TrimEnd() + "'");
                                bWriteToErrorLog(exxx.StackTrace);
                            }
                        }

                        //1: Create a subfolder equal to the login of the person logged in
                        if (!AppendFileOutputSubFolder(ref sFileName)) return false;

                        bool exxNonUNC;
                        exxNonUNC = System.IO.File.Exists(sFileName);
                        if (bDebugMode) bWriteToErrorLog("PrintReport Fullpath: '" + sFileName + "'");

                        Application.DoEvents();

                        // Uppercased for the switch below. The extension already built in strExt
                        // stays lowercase.
                        sAttachmentType = sAttachmentType.ToUpper();

                        // Prepare the report
                        _frmProcessingBox.lblProcessStatus.Text = "Preparing Report objects...";
                        Application.DoEvents();
                        // Prepared once here. Every exporter in the switch below writes this same
                        // prepared report.
                        frReport.Prepare();
                        Application.DoEvents();
                        if (bDebugMode) bWriteToErrorLog("Repare Report");
                        if (bDebugMode) bWriteToErrorLog("After Repare Report");
                        Application.DoEvents();

                        // Each listed type writes the prepared report to sFileName. An unlisted
                        // type, including an empty one, falls back to PDF, while the file name
                        // keeps the extension built from sAttachmentType.
                        switch (sAttachmentType)
                        {
                            case "XML":
                                if (bDebugMode) bWriteToErrorLog("Before Export XML");
                                FastReport.Export.Xml.XMLExport XMLExportObj = new FastReport.Export.Xml.XMLExport();
                                emReport.Export = XMLExportObj;
                                frReport.Export(XMLExportObj, sFileName);
                                break;
                            case "XLS":
                                if (bDebugMode) bWriteToErrorLog("Before Export XLS");
                                FastReport.Export.Xml.XMLExport XLSExportObj = new FastReport.Export.Xml.XMLExport();
                                emReport.Export = XLSExportObj;
                                frReport.Export(XLSExportObj, sFileName);
                                break;
                            case "GIF":
                                if (bDebugMode) bWriteToErrorLog("Before Export GIF");
                                FastReport.Export.Image.ImageExport GIFExportObj = new FastReport.Export.Image.ImageExport();
                                GIFExportObj.ImageFormat = FastReport.Export.Image.ImageExportFormat.Gif;
                                emReport.Export = GIFExportObj;
                                frReport.Export(GIFExportObj, sFileName);
                                break;
                            case "HTM":
                                if (bDebugMode) bWriteToErrorLog("Before Export HTM");
                                FastReport.Export.Html.HTMLExport HTMLExportObj = new FastReport.Export.Html.HTMLExport();
                                emReport.Export = HTMLExportObj;
                                frReport.Export(HTMLExportObj, sFileName);
                                break;
                            case "JPG":
                                if (bDebugMode) bWriteToErrorLog("Before Export JPG");
                                FastReport.Export.Image.ImageExport JPGExportObj = new FastReport.Export.Image.ImageExport();
                                JPGExportObj.ImageFormat = FastReport.Export.Image.ImageExportFormat.Jpeg;
                                emReport.Export = JPGExportObj;
                                frReport.Export(JPGExportObj, sFileName);
                                break;
                            case "DOC":
                                if (bDebugMode) bWriteToErrorLog("Before Export DOC");
                                FastReport.Export.RichText.RTFExport DOCExportObj = new FastReport.Export.RichText.RTFExport();
                                emReport.Export = DOCExportObj;
                                frReport.Export(DOCExportObj, sFileName);
                                break;
                            case "PDF":
                                if (bDebugMode) bWriteToErrorLog("Before Export PDF");
                                Application.DoEvents();
                                FastReport.Export.Pdf.PDFExport PDFExportObj = new FastReport.Export.Pdf.PDFExport();
                                emReport.Export = PDFExportObj;
                                frReport.Export(PDFExportObj, sFileName);
                                if (bDebugMode) bWriteToErrorLog("After frReport.export()");
                                break;
                            case "PNG":
                                if (bDebugMode) bWriteToErrorLog("Before Export PNG");
                                FastReport.Export.Image.ImageExport PNGExportObj = new FastReport.Export.Image.ImageExport();
                                PNGExportObj.ImageFormat = FastReport.Export.Image.ImageExportFormat.Png;
                                emReport.Export = PNGExportObj;
                                frReport.Export(PNGExportObj, sFileName);
                                break;
                            case "RTF":
                                if (bDebugMode) bWriteToErrorLog("Before Export RTF");
                                FastReport.Export.RichText.RTFExport RTFExportObj = new FastReport.Export.RichText.RTFExport();
                                emReport.Export = RTFExportObj;
                                frReport.Export(RTFExportObj, sFileName);
                                break;
                            case "TIF":
                                if (bDebugMode) bWriteToErrorLog("Before Export TIF");
                                FastReport.Export.Image.ImageExport TIFFExportObj = new FastReport.Export.Image.ImageExport();
                                TIFFExportObj.ImageFormat = FastReport.Export.Image.ImageExportFormat.Tiff;
                                emReport.Export = TIFFExportObj;
                                frReport.Export(TIFFExportObj, sFileName);
                                break;
                            case "TXT":
                                if (bDebugMode) bWriteToErrorLog("Before Export TXT");
                                FastReport.Export.Text.TextExport TXTExportObj = new FastReport.Export.Text.TextExport();
                                emReport.Export = TXTExportObj;
                                frReport.Export(TXTExportObj, sFileName);
                                break;
                            case "BMP":
                                if (bDebugMode) bWriteToErrorLog("Before Export BMP");
                                FastReport.Export.Image.ImageExport BMPExportObj = new FastReport.Export.Image.ImageExport();
                                BMPExportObj.ImageFormat = FastReport.Export.Image.ImageExportFormat.Bmp;
                                emReport.Export = BMPExportObj;
                                frReport.Export(BMPExportObj, sFileName);
                                break;
                            case "WMF":
                                if (bDebugMode) bWriteToErrorLog("Before Export WMF");
                                FastReport.Export.Image.ImageExport WMFExportObj = new FastReport.Export.Image.ImageExport();
                                WMFExportObj.ImageFormat = FastReport.Export.Image.ImageExportFormat.Wmf;
                                emReport.Export = WMFExportObj;
                                frReport.Export(WMFExportObj, sFileName);
                                break;
                            case "CSV":
                                if (bDebugMode) bWriteToErrorLog("Before Export CSV");
                                FastReport.Export.Csv.CSVExport CSVExportObj = new FastReport.Export.Csv.CSVExport();
                                emReport.Export = CSVExportObj;
                                frReport.Export(CSVExportObj, sFileName);
                                break;
                            case "XLSX":
                                if (bDebugMode) bWriteToErrorLog("Before Export XLSX");
                                FastReport.Export.OoXML.Excel2007Export XLSXExportObj = new FastReport.Export.OoXML.Excel2007Export();
                                emReport.Export = XLSXExportObj;
                                frReport.Export(XLSXExportObj, sFileName);
                                break;
                            case "PPTX":
                                if (bDebugMode) bWriteToErrorLog("Before Export PPTX");
                                FastReport.Export.OoXML.PowerPoint2007Export PPTXExportObj = new FastReport.Export.OoXML.PowerPoint2007Export();
                                emReport.Export = PPTXExportObj;
                                frReport.Export(PPTXExportObj, sFileName);
                                break;
                            case "DOCX":
                                if (bDebugMode) bWriteToErrorLog("Before Export DOCX");
                                FastReport.Export.OoXML.Word2007Export DOCXExportObj = new FastReport.Export.OoXML.Word2007Export();
                                emReport.Export = DOCXExportObj;
                                frReport.Export(DOCXExportObj, sFileName);
                                break;
                            default:
                                //
                                // BUILD IN OUR OWN DEFAULT
                                //
                                if (bDebugMode) bWriteToErrorLog("Before Export Default: PDF");
                                Application.DoEvents();

                                FastReport.Export.Pdf.PDFExport DEFAULTPDFExportObj = new FastReport.Export.Pdf.PDFExport();
                                emReport.Export = DEFAULTPDFExportObj;
                                frReport.Export(DEFAULTPDFExportObj, sFileName);
                                break;
                        }

                        // In the hand-off path, the exported file path, addresses, subject and
                        // body go into a request file for ETSN.EXE, and nothing is sent through
                        // SMTP.
                        if (sUseMAPI == "Y")
                        {
                            if (bDebugMode) bWriteToErrorLog("Use MAPPI TRUE");

                            if (bDebugMode) bWriteToErrorLog("File Attachment:'" + System.IO.Path.Combine(sTempDir, sFileName) + "'");

                            // The mail request is handed over as an xml file
                            DataTable mydataTable = new DataTable();
                            // The schema file is read relative to the current directory, which was
                            // set to sStartupPath above. Its columns must include every name
                            // assigned on the row below.
                            mydataTable.ReadXmlSchema("xmlMAPI.xsd");

                            DataRow myrow;
                            myrow = mydataTable.NewRow();
                            myrow["RecipientName"] = sEmailAddress;
                            myrow["RecipientEmailAddress"] = sEmailAddress;
                            myrow["Sender"] = sSender;
                            myrow["SenderEmailAddress"] = sSender;
                            myrow["Attachment"] = sFileName;
                            myrow["Subject"] = sSubject;
                            myrow["Body"] = sBody;
                            myrow["Flag"] = "8";
                            mydataTable.Rows.Add(myrow);

                            // The request file name joins the trimmed user with the year, month,
                            // day, hour, minute, second and millisecond, none zero-padded, then
                            // '.xml'. The file is placed in the output folder.
                            string sUNBName = _NexusUser.TrimEnd() + DateTime.Today.Year.ToString() +
                                              DateTime.Today.Month.ToString() +
                                              DateTime.Today.Day.ToString() +
                                              DateTime.Now.Hour.ToString() +
                                              DateTime.Now.Minute.ToString() +
                                              DateTime.Now.Second.ToString() +
                                              DateTime.Now.Millisecond.ToString() +
                                              ".xml";
                            sUNBName = System.IO.Path.Combine(sTempDir, sUNBName);
                            mydataTable.WriteXml(sUNBName);
                            // ETSN.EXE gets the request path in quotes through /xmlfile=.
                            System.Diagnostics.Process ap = new System.Diagnostics.Process {
                                StartInfo = { WorkingDirectory = ".\\", Arguments = "/xmlfile=\"" + sUNBName + "\"", FileName = "ETSN.EXE"}
                            }; 
                            ap.Start();
                            // This thread blocks until ETSN.EXE exits. Only then is the request
                            // file deleted; the exported attachment stays in the output folder.
                            ap.WaitForExit();
                            File.Delete(sUNBName);
                        }

                        Application.DoEvents();
                        if (bDebugMode) bWriteToErrorLog("Before Processing Box");
                        
                        _frmProcessingBox.lblProcessStatus.Text = "Preparing SMTP Object...";
                        if (bDebugMode) bWriteToErrorLog("Before Send Email Stuff");

                        if (sUseMAPI != "Y")
                        {
                            if (bDebugMode) bWriteToErrorLog("Before Send Email Stuff1");

                            // Send the email
                            clsETSMTPFR.clsETSMTPFR emailSMTP = new clsETSMTPFR.clsETSMTPFR();

                            // 'first;second;' gives two recipients. Blank pieces from doubled or
                            // trailing semicolons are skipped, and each address loses trailing
                            // spaces.
                            String[] emailArray = sEmailAddress.Split(';');
                            foreach (String str in emailArray)
                            {
                                if (!str.TrimEnd().Equals(string.Empty))
                                {
                                    arrBCCStr.Add(str.TrimEnd());
                                    if (bDebugMode) bWriteToErrorLog("Email Address: '" + str.TrimEnd() + "'");
                                }
                            }

                            // Only the first sender entry becomes the from address passed to
                            // SendMail. The full list is used only for the BCCSelf copies.
                            sSenderArray = sSender.Split(';');
                            if (sAddMAIN.TrimEnd().Equals("Y"))
                            {
                                foreach (string sStr in sSenderArray)
                                {
                                    if (!sStr.TrimEnd().Equals(string.Empty))
                                    {
                                        arrCCStr.Add(sStr.TrimEnd());
                                        if (bDebugMode) bWriteToErrorLog("BCC Email Address: '" + sStr.TrimEnd() + "'");
                                    }
                                }
                            }

                            // When individual authentication is on, the stored login replaces the
                            // INI User and Password for this send only.
                            if (_UseIndividualAUthentication)
                            {
                                sUserName = _Office365UserNAME.TrimEnd();
                                sPassword = _Office365Pwd.TrimEnd();
                            }
                            Application.DoEvents();
                            // The exported report is the only attachment.
                            arrFiles.Add(sFileName);
                            _frmProcessingBox.lblProcessStatus.Text = "Sending Email...";
                            Application.DoEvents();
                            // SendMail returns the recipients it could not deliver to. An empty
                            // list means every recipient was accepted.
                            FailedRecipients = emailSMTP.SendMail(sMailServer, sUserName, sPassword, 
                                                                    sSenderArray[0].TrimEnd(), sSubject, 
                                                                    sBody, false, iPort, arrBCCStr, 
                                                                    arrCopyStr, arrCCStr, arrFiles);
                            Application.DoEvents();
                            emailSMTP = null;
                            Application.DoEvents();

                            // Every failed recipient is logged on its own line, then the method
                            // returns false.
                            if (FailedRecipients.Count > 0)
                            {
                                string sFailed = string.Empty;

                                foreach (String sName in FailedRecipients)
                                {
                                    bWriteToErrorLog("Error Emailing: " + sName);
                                }

                                bWriteToErrorLog("Error Emailing: " + sFailed);
                                bWriteToErrorLog("Debtor/Creditor: '" + _sDebtorCreditor + "' key '" + _sDocumentKey + "' Email: '" + _sEmailAddress + "'");
                                return false;
                            }
                            Application.DoEvents();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The inner exception is logged too, because mail and export errors often
                        // carry their detail there.
                        bWriteToErrorLog("Export error exporting file for email " + ex.Message.ToString() + Environment.NewLine + (ex.InnerException != null ? ex.InnerException.ToString() : string.Empty));
                        return false;
                    }
                    break;

                // Requires the MSFaxServer sysvar to be 'Y' followed by the server name. The
                // report is exported as TIFF into the INI TmpDir, and ETMSSendFax.exe is started
                // with SNexusLocation as its working directory, with a wait of up to 60 seconds
                // for it to finish. Any failure before the launch is logged and returns false.
                case "FAX":
                    // Send the report to the fax server
                    if (bDebugMode) bWriteToErrorLog("FaxReport 11");
                    FastReport.Export.Email.EmailExport faxReport = new FastReport.Export.Email.EmailExport();
                    if (bDebugMode) bWriteToErrorLog("FaxReport 12");
                    try
                    {
                        Ini oIni = new Ini(LanveTor.Utils.SNexusLocation + @"\FXEM.INI");
                        if (bDebugMode) bWriteToErrorLog("FaxReport 13");

                        LanveTor.Utils.GetNexusLocation();

                        if (bDebugMode) bWriteToErrorLog("FaxReport 14 Nexus Location: '" + LanveTor.Utils.GetNexusLocation() + "'");
                        if (bDebugMode) bWriteToErrorLog("FaxReport 15 Nexus Location: '" + LanveTor.Utils.SNexusLocation + @"\FXEM.INI'");

                        oIni.Name = System.IO.Path.Combine(LanveTor.Utils.SNexusLocation, @"\FXEM.INI");

                        // Load the fax server
                        string strMSFaxServer = GetSysvars("MSFaxServer");

                        //---------------------------------------------------
                        if (strMSFaxServer.PadRight(1).Substring(0, 1).Equals("Y"))
                        {
                            // PadRight(1) in the test above lets an empty value be checked without
                            // an index error. 'YFAXHOST' passes and the server becomes 'FAXHOST',
                            // with trailing spaces dropped. 'Y' alone, or a value that does not
                            // start with 'Y', throws and ends in the catch.
                            if (strMSFaxServer.Length > 1)
                            {
                                strMSFaxServer = strMSFaxServer.Substring(1, strMSFaxServer.TrimEnd().Length - 1);
                            }
                            else
                            {
                                bWriteToErrorLog("Fax Sever not configured: MsFaxServerFlag = '" + strMSFaxServer + "'");
                                throw new Exception("Fax Sever not configured: MsFaxServerFlag = '" + strMSFaxServer + "'");
                            }
                        }
                        else
                        {
                            bWriteToErrorLog("Fax Sever not configured: MsFaxServerFlag = '" + strMSFaxServer + "'");
                            throw new Exception("Fax Sever not configured: MsFaxServerFlag = '" + strMSFaxServer + "'");
                        }

                        string strOutputFile = string.Empty;
                        // Load in the working directory
                        oIni.Name = LanveTor.Utils.SNexusLocation + @"\FXEM.INI";
                        // The fax path takes its folder from the INI TmpDir, not from the
                        // output-location sysvars used by email.
                        string sTempDir = oIni.GetValue("BOTH", "TmpDir", ".");

                        string strExt = ".TIFF";
                        // The file name is the report name plus the last eight digits of the tick
                        // count, as in the email branch.
                        strOutputFile = sReportName + "-" + DateTime.Now.Ticks.ToString().Substring(DateTime.Now.Ticks.ToString().Length - 8);

                        //---------------------------------------------------
                        // Get the current working directory
                        Environment.CurrentDirectory = sStartupPath;   // See HELP Local Current directory

                        if (sTempDir.StartsWith(@"."))
                        {
                            sTempDir = System.IO.Path.GetFullPath(sTempDir);
                        }

                        // Folder, name and '.TIFF' are joined with no separator, so TmpDir needs a
                        // trailing backslash for the file to land inside it. For example,
                        // 'C:\tmp\' and 'INV-12345678' give 'C:\tmp\INV-12345678.TIFF'.
                        sFileName = sTempDir + strOutputFile + strExt;

                        //---------------------------------------------------
                        bool exxNonUNC;
                        exxNonUNC = System.IO.File.Exists(sFileName);

                        sAttachmentType = sAttachmentType.ToUpper();

                        frReport.Prepare();

                        FastReport.Export.Image.ImageExport TIFFExportObj = new FastReport.Export.Image.ImageExport();
                        TIFFExportObj.ImageFormat = FastReport.Export.Image.ImageExportFormat.Tiff;
                        faxReport.Export = TIFFExportObj;
                        // Every page of the prepared report goes into the single TIFF file named
                        // above.
                        frReport.Export(TIFFExportObj, sFileName);

                        bWriteToErrorLog("Fax Sever NEXUS LOCATION= '" + LanveTor.Utils.SNexusLocation + "'");
                        System.Diagnostics.Process faxProcess = new System.Diagnostics.Process();
                        // The sender program runs from SNexusLocation and receives a full path to
                        // the exported TIFF.
                        faxProcess.StartInfo.WorkingDirectory = LanveTor.Utils.SNexusLocation;
                        bWriteToErrorLog("Fax Sever WorkingDirectory= '" + faxProcess.StartInfo.WorkingDirectory + "'");
                        // spaces are changed to an asterisk, the process argument passing
                        // splits on spaces within parameters
                        faxProcess.StartInfo.Arguments = sFileName.Replace(' ', '*') + " " +
                                                         strMSFaxServer.Replace(' ', '*') + " " +
                                                         sEmailAddress.Replace(' ', '*') + " " +
                                                         sSender.Replace(' ', '*') + " " +
                                                         sEmailAddress.Replace(' ', '*');
                        bWriteToErrorLog("Fax Sever Arguments= '" + faxProcess.StartInfo.Arguments + "'");
                        // Five space-separated arguments are passed in this order: file path, fax
                        // server, sEmailAddress, sSender, and sEmailAddress again.
                        faxProcess.StartInfo.FileName = "ETMSSendFax.exe";
                        faxProcess.Start();
                        bWriteToErrorLog("ETMSSendFax.exe, launched process");
                        bool bFaxComplete;
                        //timeout 60 seconds 
                        bFaxComplete = faxProcess.WaitForExit(60000);

                        // After 60000 ms without exit, the process is killed and the kill is
                        // logged. The method still returns true, because a timeout is not treated
                        // as a failure.
                        if (!bFaxComplete)
                        {
                            faxProcess.Kill();
                            bWriteToErrorLog("ETMSSendFax.exe, killed process");
                        }
                    }
                    catch (Exception ex)
                    {
                        bWriteToErrorLog("Export error exporting file for email " + ex.Message.ToString());
                        return false;
                    }
                    break;
                default:

                    break;
            }

            return true;
        }
        /// <summary>
        /// Runs the full PrintReportRoutine with its arguments. When that returns true, it inserts
        /// a record into the document centre through clsETDocCentreDLL, using the connection fields
        /// from GetNexusSettings and this call's own document values. It passes sFileName as given
        /// rather than the fileData bytes. Returns false when printing fails or anything throws,
        /// including year-period text that Convert.ToDecimal cannot parse.
        /// </summary>
        public static bool PrintReportAndAddToDocCentre(string sReportTemplate, string sPrinter, string sReportName, string sFileName, string sFileType, string sSender,
                               string sEmailAddress, string sAttachmentType, string sSubject, string sBody, string sDestination, int iNoCopies, 
                               string sDocumentType, string sDocumentKey, string sDebtorCreditor,
                               string sModule, string sXMLFile, string sXSDFile, string dNexusYearPeriod, string sNexusLogin, string sChildRecord)
        {
            //
            // Entry Point
            //

            if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre re-assinged lpstr");

            bool bResult=true;
            try
            {
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre Call print report routine");
                bResult = PrintReportRoutine(sReportTemplate, sPrinter, sReportName, sFileName, sFileType, sSender,
                                                sEmailAddress, sAttachmentType, sSubject, sBody, sDestination, iNoCopies);
                                
                
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre after printing the report");
                // A false print result is logged with the document type and key, and no insert is
                // attempted.
                if (bResult)
                {
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre About to instantiate clsETDocCentre");
                    ETDocCentreDLL.clsETDocCentreDLL objClsDocCentre = new ETDocCentreDLL.clsETDocCentreDLL(bDebugMode);
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre instantiated clsETDocCentre about to call InsertDocumentIntoDocCentre");
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre sSQLSever: '" + sSQLSever + "'");
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre sDatabase: '" + sDatabase + "'");
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre sUserName: '" + sUserName + "'");
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre _sFileName: '" + sFileName + "'");
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre _sXSDFile: '" + sXSDFile + "'");
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre _sXMLFile: '" + sXMLFile + "'");
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre _sDocumentType: '" + sDocumentType + "'");
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre _sDocumentKey: '" + sDocumentKey + "'");
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre _sDebtorCreditor: '" + sDebtorCreditor + "'");
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre _sModule: '" + sModule + "'");
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre _dNexusYearPeriod: '" + dNexusYearPeriod + "'");
                    // The year-period text is converted inside the argument list using the current
                    // culture. A failed conversion throws before the insert runs.
                    objClsDocCentre.InsertDocumentIntoDocCentre(sSQLSever,
                                                                sDatabase,
                                                                sUserName,
                                                                sPwd,
                                                                sEncryptionKey,
                                                                sFileName,
                                                                sXSDFile,
                                                                sXMLFile,
                                                                sDocumentType,
                                                                sDocumentKey,
                                                                sDebtorCreditor,
                                                                sModule,
                                                                Convert.ToDecimal(dNexusYearPeriod),
                                                                sNexusLogin,
                                                                sChildRecord);
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre after insert into Doc centre");
                }
                else
                {
                    bWriteToErrorLog(DateTime.Now.ToShortDateString() + "	" + "ETFReportHandler.PrintReportAndAddToDocCentre" + "	" + "Error occured printing document '" + sDocumentType.Trim() + "' - '" + sDocumentKey.Trim() + "'");
                }
            }

            catch (Exception ex)
            {
                bWriteToErrorLog("ETFReportHandler.PrintReportAndAddToDocCentre" + "	" + ex.Message);
                bResult = false;
            }

            return bResult;
        }


        /// <summary>
        /// Renders the report to PDF in memory and inserts those bytes, with the DataSet's schema
        /// and data as XML text, into the document centre. It uses the connection values passed in,
        /// not those from GetNexusSettings, and sReportName goes in the argument position that the
        /// other insert calls use for the document type. Returns an empty string on success,
        /// 'Error' when rendering returns false, or the exception message.
        /// </summary>
        public static string ExportDocumentToDocCentre(string sReportTemplate, string sReportName, string sFileName, int iCopies, string sSqlServer, string sDatabaseName, string sDBUser, string sDBEnryptedPwd, string sEncryptKey,
                                            decimal NexusPeriod, string sModule, string sDebtorCreditor, string DocKey, string sNexusLogon, string sChildRecord)
        {
            string strResult = string.Empty;
            try
            {
                bool result;
                // The processing box, destination and PrintToDocCentre settings play no part,
                // because this overload only renders to memory.
                result = PrintReportRoutine(sReportTemplate, sReportName, sFileName, iCopies);
                if (result)
                {
                    ETDocCentreDLL.clsETDocCentreDLL objClsDocCentre = new ETDocCentreDLL.clsETDocCentreDLL(bDebugMode);
                    // The render sets _sFileName, but this local name is separate. An empty name
                    // therefore gets its own new GUID name here, and that name goes with the
                    // insert.
                    if (sFileName.Equals(string.Empty))
                    {
                        sFileName = Guid.NewGuid().ToString() + ".pdf";
                    }
                    MemoryStream xmsSchema = new MemoryStream();
                    // Schema and data are written to memory and decoded as UTF-8 text. They
                    // replace any XsdFile and XmlFile values set through
                    // sSetReportTemplateParameter.
                    dsFastReport.WriteXmlSchema(xmsSchema);
                    byte[] xmsSchemaBytes = xmsSchema.ToArray();
                    _sXSDFile = System.Text.Encoding.UTF8.GetString(xmsSchemaBytes);
                    MemoryStream xmsXMLData = new MemoryStream();
                    dsFastReport.WriteXml(xmsXMLData);
                    xmsSchemaBytes = xmsXMLData.ToArray();
                    _sXMLFile = System.Text.Encoding.UTF8.GetString(xmsSchemaBytes);
                    // fileData holds the PDF from the render a few lines above, so the inserted
                    // bytes match this call's data.
                    objClsDocCentre.InsertDocumentIntoDocCentre(sSqlServer, sDatabaseName, sDBUser,
                                                sDBEnryptedPwd, sEncryptKey, fileData, _sXSDFile, _sXMLFile,
                                                sReportName, DocKey, sDebtorCreditor, sModule, NexusPeriod,
                                                sFileName, sNexusLogon, sChildRecord);
                }
                else
                {
                    strResult = "Error";
                }
            }
            catch (Exception ex)
            {
                strResult = ex.Message;
                bWriteToErrorLog("ETFReportHandler.ExportDocumentToDocCentre 15 Parameters " + "	" + ex.Message);
            }
            return strResult;
        }



        /// <summary>
        /// Main entry for callers that set every option through sSetReportTemplateParameter
        /// beforehand. It runs the full PrintReportRoutine on the stored fields. On success with
        /// PrintToDocCentre set, it inserts fileData together with the DataSet's schema and data
        /// into the document centre. A new processing box is created for the run and disposed at
        /// the end. Returns the stored result, or false on any exception.
        /// </summary>
        public static bool PrintReportAndAddToDocCentre()
        {

            bGlobalResult = true;
            try
            {
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters)");
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sReportTemplate: " + _sReportTemplate);
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sPrinter: " + _sPrinter);
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sReportName: " + _sReportName);
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sFileName: " + _sFileName);
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sFileType: " + _sFileType);
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sSender: " + _sSender);
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sEmailAddress: " + _sEmailAddress);
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sAttachmentType: " + _sAttachmentType);
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sSubject: " + _sSubject);
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sBody: " + _sBody);
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sDestination: " + _sDestination);
                if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _iNoOfCopies: " + _iNoOfCopies.ToString());


                // A new box is created on every run, so PrintReportRoutine finds it and does not
                // create its own.
                _frmProcessingBox = new frmProcessingBox();
                _frmProcessingBox.progressBar1.Enabled = true;
                Application.DoEvents();

                // Performance display is switched off, it is poor for large reports
                FastReport.Utils.Config.ReportSettings.ShowPerformance = false;
                // With the box suppressed, FastReport's own progress window is also turned off, so
                // nothing is shown during the run.
                if (_SuppressProcessBox.TrimEnd() == "N")
                {
                    _frmProcessingBox.Show();
                }
                else
                {
                    FastReport.Utils.Config.ReportSettings.ShowProgress = false;
                }

                // allow progressbar to refresh - (cannot use sleep call, will cause main loop to hang)
                Application.DoEvents();

                // Both branches pass the same stored fields. The ELECTRONIC value itself takes
                // effect inside the routine, where it forces SMTP.
                if (_OriginalOutput.TrimEnd() == "ELECTRONIC")
                {
                    bGlobalResult = PrintReportRoutine(_sReportTemplate, _sPrinter, _sReportName, _sFileName, _sFileType,
                                            _sSender, _sEmailAddress, _sAttachmentType, _sSubject, _sBody, _sDestination,
                                            _iNoOfCopies);
                }
                else
                {
                    bGlobalResult = PrintReportRoutine(_sReportTemplate, _sPrinter, _sReportName, _sFileName, _sFileType,
                                        _sSender, _sEmailAddress, _sAttachmentType, _sSubject, _sBody, _sDestination, 
                                        _iNoOfCopies);
                }

                // Only the email path shows the box, so only that path closes it. Disposal follows
                // in every case.
                if (_sDestination.Trim().ToUpper().Equals("EMAIL"))
                {
                    _frmProcessingBox.Close();
                }
                _frmProcessingBox.Dispose();
                // Set to null so the next run, through any entry point, starts without the
                // disposed form.
                _frmProcessingBox = null;

                // The insert uses the fileData that PrintReportRoutine rendered because
                // PrintToDocCentre was set. GetNexusSettings must already have filled the
                // connection fields.
                if (bGlobalResult && PrintToDocCentre)
                {
                    ETDocCentreDLL.clsETDocCentreDLL objClsDocCentre = new ETDocCentreDLL.clsETDocCentreDLL(bDebugMode);
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) before creating memory streams");
                    MemoryStream xmsSchema = new MemoryStream();
                    dsFastReport.WriteXmlSchema(xmsSchema);
                    byte[] xmsSchemaBytes = xmsSchema.ToArray();
                    _sXSDFile = System.Text.Encoding.UTF8.GetString(xmsSchemaBytes);

                    MemoryStream xmsXMLData = new MemoryStream();
                    dsFastReport.WriteXml(xmsXMLData);
                    xmsSchemaBytes = xmsXMLData.ToArray();
                    _sXMLFile = System.Text.Encoding.UTF8.GetString(xmsSchemaBytes);

                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) sSQLSever: " + sSQLSever);
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) sDatabase: " + sDatabase);
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) sUserName: " + sUserName);
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sXSDFile: " + _sXSDFile);
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sXMLFile: " + _sXMLFile);
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sDocumentType: " + _sDocumentType);
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sDocumentKey: " + _sDocumentKey);
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sDebtorCreditor: " + _sDebtorCreditor);
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sModule: " + _sModule);
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _dNexusYearPeriod: " + _dNexusYearPeriod.ToString());
                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sFileName: " + _sFileName);

                    // Only the file-name part is stored, so 'C:\out\inv.pdf' becomes 'inv.pdf'.
                    _sFileName = System.IO.Path.GetFileName(_sFileName);
                    objClsDocCentre.InsertDocumentIntoDocCentre(sSQLSever,
                                                                sDatabase,
                                                                sUserName,
                                                                sPwd,
                                                                sEncryptionKey,
                                                                fileData,
                                                                _sXSDFile,
                                                                _sXMLFile,
                                                                _sDocumentType,
                                                                _sDocumentKey,
                                                                _sDebtorCreditor,
                                                                _sModule,
                                                                _dNexusYearPeriod,
                                                                _sFileName,
                                                                _NexusUser,
                                                                _ChildDocument);

                    if (bDebugMode) bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) after InsertDocumentCall");
                }
            }
            catch (Exception ex)
            {
                bWriteToErrorLog("ETFReportHandler:PrintReportAndAddToDocCentre(no parameters):ex:" + ex.Message);
                if (bDebugMode) bWriteToErrorLog(ex.StackTrace);
                bGlobalResult = false;
            }

            return bGlobalResult;

        }


        #region == PFLEX ROUTINES ==

        /// <summary>
        /// Looks up one sysvar by NAME through LanveTor.Utils and returns the VALUE of the first
        /// match as text. It returns an empty string when nothing matches, and also when the table
        /// structure cannot be loaded, so callers cannot tell a missing or unreachable setting from
        /// a blank one.
        /// </summary>
        public static string GetSysvars(string sName)
        {
            // The table structure is fetched only while the cache has no columns, so later lookups
            // skip that step.
            if (DtSysvars == null || DtSysvars.Columns.Count < 1)
            {
                DtSysvars = LanveTor.Utils.GetTableStructure("sysvars", DtSysvars);
            }

            if (DtSysvars == null || DtSysvars.Columns.Count < 1)
            {
                bWriteToErrorLog("Can not connect to Nexus:GetSysvars:Check production.xml");
                // The caller receives an empty string, as for a name with no match.
                return "";
            }

            // Rows from the previous lookup are removed before the new query fills the table.
            DtSysvars.Clear();

            // Asks for the sysvars records whose NAME equals sName on INDEX_1. DtSysvars is
            // replaced by the table that comes back.
            DtSysvars = LanveTor.Utils.GetPFlexRecords("sysvars", "NAME", sName, "INDEX_1", DtSysvars);

            if (DtSysvars.Rows.Count == 0)
            {
                return "";
            }

            // A DBNull VALUE converts to an empty string through ToString.
            return DtSysvars.Rows[0]["VALUE"].ToString();
        }

        #endregion

        /// <summary>
        /// Returns the folder of the assembly that calls this method, which is this class's own
        /// assembly, because only methods here call it.
        /// </summary>
        private static string ApplicationPath()
        {
            // Path to the calling assembly
            try
            {
                return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetCallingAssembly().Location.ToString());
            }
            catch (Exception ex)
            {
                // On failure the exception text is returned in place of a path. That text then
                // becomes sStartupPath, and the email and fax branches assign it as the current
                // directory.
                return ex.ToString();
            }
        }

        #region == DOC CENTRE CONFIG ROUTINES ==

        /// <summary>
        /// Reads the DataBaseSettings table from RenroNo's settings. It copies the DOCCENTRE row's
        /// server, database, user, password and integrated-security flag into the static connection
        /// fields used by the doc-centre inserts. If that row's Setting2 is INSERTWITHNEXUSSECURITY
        /// in any letter case, the DOCCENTREINSERT row replaces those values. When several rows
        /// match, the last one wins; when none match, the fields keep their old values.
        /// </summary>
        public static bool GetNexusSettings()
        {
            // This routine retrieves the documentcentre parameters from the Nexus settings
            //

            bool bResult = true;

            try
            {
                RenroNo.clsRetrieveNexusSettings objNexusSettings1 = new RenroNo.clsRetrieveNexusSettings();

                DataSet dsNexusSettings1 = objNexusSettings1.GetNexusSettings("NexusSettings");
                string sConfigSettingID1 = string.Empty;


                // Each cast below throws if its column holds DBNull or another type, and the catch
                // then rethrows.
                foreach (DataRow myDBROW in dsNexusSettings1.Tables["DataBaseSettings"].AsEnumerable().Where(myRow => myRow.Field<string>("ConfigSettingID") == "DOCCENTRE"))
                {
                    sSQLSever = (string)myDBROW["SQLServerName"];
                    sDatabase = (string)myDBROW["SQLDatabaseName"];
                    sUserName = (string)myDBROW["UserName"];
                    sPwd = (string)myDBROW["Pwd"];
                    bUseIntegratedSecurity = (bool)myDBROW["UseIntegratedSecurity"];

                    NexusSettingSetting2 = (string)myDBROW["Setting2"];

                }

                // Setting2 is compared after trimming trailing spaces and uppercasing, so
                // 'InsertWithNexusSecurity ' also matches.
                if (NexusSettingSetting2.TrimEnd().ToUpper().Equals("INSERTWITHNEXUSSECURITY"))
                {

                    foreach (DataRow myDBROW in dsNexusSettings1.Tables["DataBaseSettings"].AsEnumerable().Where(myRow => myRow.Field<string>("ConfigSettingID") == "DOCCENTREINSERT"))
                    {
                        sSQLSever = (string)myDBROW["SQLServerName"];
                        sDatabase = (string)myDBROW["SQLDatabaseName"];
                        sUserName = (string)myDBROW["UserName"];
                        sPwd = (string)myDBROW["Pwd"];
                        bUseIntegratedSecurity = (bool)myDBROW["UseIntegratedSecurity"];

                        NexusSettingSetting2 = (string)myDBROW["Setting2"]; 
                       
                    }
                }
            }
            catch (Exception ex)
            {
                bResult = false;

                bWriteToErrorLog("ETFReportHandler.GetNexusSettings" + "	" + ex.Message);
                // Every error is rethrown after logging, so callers never receive false. They see
                // either true or an exception.
                throw new Exception("ETFReportHandler:GetNexusSettings:ex:" + ex.Message);
            }


            return bResult;
        }

        #endregion
        #endregion
    }
}
