/*
 * Fills an in-memory DataSet from a caller that works row by row, then renders it through a
 * FastReport template to a viewer, a printer, a file, an email or a fax, and can also store a PDF
 * copy with its XML data and schema through the document-centre class. A caller first loads an XSD
 * with sLoadSchemaFile, then for each row calls AddNewRow, sUpdateRow once per field and
 * sCommitRow. Output options either go straight into PrintReport and its relatives, or are stored
 * one by one through sSetReportTemplateParameter and used by the parameterless
 * PrintReportAndAddToDocCentre. State lives in fields between calls: the DataSet, the row being
 * built, the column type codes, the rendered PDF bytes and the database settings read lazily from
 * configuration. Failures are logged by bWriteToErrorLog to a per-user file, and most public
 * methods report them through a message string, a 0/1 code or a bool.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

using DataIntegration;
using ExportToExcel;

namespace IxdaNia
{
	/// <summary>
	/// One instance holds one report job at a time. The schema load replaces the DataSet, but the
	/// stored parameters, the user name and the rendered bytes stay set until overwritten, so
	/// reusing an instance carries earlier values into the next report.
	/// </summary>
	public class ETFReportHandler
	{
		/// <summary>
		/// Holds the report data. It is replaced by sLoadSchemaFile, filled by the row methods,
		/// registered with each FastReport template and written as XML and XSD for the document
		/// centre.
		/// </summary>
		public DataSet dsFastReport = new DataSet();
		/// <summary>
		/// The row being built between AddNewRow and sCommitRow. It is detached until committed, so
		/// values set by sUpdateRow are not in the table before the commit.
		/// </summary>
		public DataRow dsFastReportDataRow;
		/// <summary>
		/// Column type codes indexed by table position and column ordinal, filled by
		/// sLoadSchemaFile and read by sUpdateRow to choose the conversion. The fixed size allows
		/// at most 255 tables with 255 columns each; a larger schema raises an index error inside
		/// the load, which is caught and returned as its message.
		/// </summary>
		private TypeCode[,] _TypeCode = new TypeCode[255, 255];

		private DataTable DtSysvars = new DataTable("sysvars");
		/// <summary>
		/// Set by setDebugMode. When on, most methods add progress lines and stack traces to the
		/// log, and the parameterless document-centre print also writes the DataSet to XML and XSD
		/// files.
		/// </summary>
		internal bool bDebugMode;

		/// <summary>
		/// Set by each render to the assembly folder; the email and fax paths make it the current
		/// directory.
		/// </summary>
		private string sStartupPath = string.Empty;

		/// <summary>
		/// A relative name, so the log lands in the current directory, which the email and fax
		/// paths move to the assembly folder. bWriteToErrorLog adds the user name to it.
		/// </summary>
		private string sLogFileName = "FastReports.log";
		private bool bUseIntegratedSecurity;

		/// <summary>
		/// Document-centre connection values, filled by GetNexusSettings from the DOCCENTRE
		/// settings, or from DOCCENTREINSERT when redirected, and passed to
		/// InsertDocumentIntoDocCentre.
		/// </summary>
		private string sSQLSever = string.Empty;

		private string sDatabase = string.Empty;
		private string sUserName = string.Empty;
		private string sPwd = string.Empty;
		/// <summary>
		/// Passed with the connection values to the inserts made by both
		/// PrintReportAndAddToDocCentre overloads.
		/// </summary>
		private string sEncryptionKey = "<encryption-key>";
		/// <summary>
		/// PDF bytes of the last report rendered to memory. They are set by the four-argument
		/// PrintReportRoutine, and by the main routine when PrintToDocCentre is on; the byte-array
		/// inserts read them afterwards.
		/// </summary>
		private byte[] fileData;
		/// <summary>
		/// Set only through the PrintToDocCentre parameter, and true only for an exact "Y". When
		/// true, the main routine renders a PDF into fileData before handling the destination, and
		/// the parameterless PrintReportAndAddToDocCentre inserts the document.
		/// </summary>
		private bool PrintToDocCentre;

		/// <summary>
		/// Raised with the loaded, data-bound report in place of showing it, when UserAnotherThread
		/// is true and the destination is VIEW. A subscriber can then display it on its own thread;
		/// with no subscriber nothing is shown.
		/// </summary>
		public event showFormOnAnotherThread ViewReport;

		#region PrintReportParameters

		/// <summary>
		/// Stored values for the parameterless PrintReportAndAddToDocCentre, set through
		/// sSetReportTemplateParameter. They keep their values between reports on the same
		/// instance, and the rendering routines overwrite _sFileName and _sFileType.
		/// </summary>
		private string _sReportTemplate = string.Empty;
		private string _sPrinter = string.Empty;
		private string _sReportName = string.Empty;
		private string _sFileName = string.Empty;
		private string _sFileType = string.Empty;
		private string _sSender = string.Empty;
		private string _sEmailAddress = string.Empty;
		private string _sAttachmentType = string.Empty;
		private string _sSubject = string.Empty;
		private string _sBody = string.Empty;
		private string _sDestination = string.Empty;
		/// <summary>
		/// Defaults to one copy when the NoOfCopies parameter is never set.
		/// </summary>
		private int _iNoOfCopies = 1;
		private string _sDocumentType = string.Empty;
		private string _sDocumentKey = string.Empty;
		private string _sDebtorCreditor = string.Empty;
		private string _sModule = string.Empty;
		private string _sXMLFile = string.Empty;
		private string _sXSDFile = string.Empty;
		/// <summary>
		/// Converted with Convert.ToDecimal from the NexusYearPeriod parameter, so the text must
		/// parse under the current culture.
		/// </summary>
		private decimal _dNexusYearPeriod = 0.00m;
		private string _NexusUser = string.Empty;
		private string _ChildDocument = string.Empty;

		#endregion PrintReportParameters

		#region PublicFunctions

		/// <summary>
		/// Compared with "Y" after TrimEnd. The default "N" keeps output files in the folder given
		/// in the file name.
		/// </summary>
		private string _UseSubFolder = "N";
		/// <summary>
		/// Loaded before each FILE output from the sysvar SAVE$IN$USR$FLDR followed by the user
		/// name, when a user is set. A "Y" here lets a job-streaming run still use the user
		/// sub-folder.
		/// </summary>
		private string _SaveInUsrFldr = "";
		private string _SuppressProcessBox = "Y";
		/// <summary>
		/// When it holds "ELECTRONIC", doEmailOutput turns MAPI off and sends by SMTP.
		/// </summary>
		private string _OriginalOutput = string.Empty;
		/// <summary>
		/// Set from text by Convert.ToBoolean. When true, file output skips the user sub-folder
		/// unless _SaveInUsrFldr is "Y".
		/// </summary>
		private bool _JobStreaming;
		/// <summary>
		/// Connection to the NEXUS database used by GetSysvars. It is created by GetNexusSettings
		/// when still null, or set from outside through Connect.
		/// </summary>
		private SqlConnection SqlConnection;
		/// <summary>
		/// Result of the parameterless PrintReportAndAddToDocCentre, reset to true at its start.
		/// </summary>
		private bool bGlobalResult;
		private bool bThreadSleeping;

		/// <summary>
		/// A status is appended for each log line written successfully. After an insert, the
		/// parameter overload of PrintReportAndAddToDocCentre also copies in the document-centre
		/// statuses. Nothing in this class clears the list.
		/// </summary>
		public List<Brarara.ReportStatus> ReportStatuses = new List<Brarara.ReportStatus>();

		/// <summary>
		/// Stores one named option for the parameterless print call. It returns 0 when the value is
		/// stored, and 1 when the name is unknown or the value does not convert. For example,
		/// "NoOfCopies" with "two" raises a format error that is logged, returns 1 and leaves the
		/// field unchanged. Values keep leading blanks but lose trailing ones.
		/// </summary>
		public int sSetReportTemplateParameter(string sParameterName, string sParameterValue)
		{
			int res = 0;
			try
			{
				// The switch is on the trimmed name and is case-sensitive, so " ReportTemplate "
				// matches but "reporttemplate" reaches the default branch.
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
						// Must be digits; "3 " becomes 3 after TrimEnd.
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

					case "XmlFile":
						_sXMLFile = sParameterValue.TrimEnd();
						break;

					case "XsdFile":
						_sXSDFile = sParameterValue.TrimEnd();
						break;

					case "NexusYearPeriod":
						_dNexusYearPeriod = Convert.ToDecimal(sParameterValue.TrimEnd());
						break;

					case "Module":
						_sModule = sParameterValue.TrimEnd();
						break;

					case "ChildDocument":
						_ChildDocument = sParameterValue.TrimEnd();
						break;

					case "PrintToDocCentre":
						// Only an exact "Y" after Trim turns it on; "y" or "YES" turn it off.
						if (sParameterValue.Trim().Equals("Y"))
							PrintToDocCentre = true;
						else
							PrintToDocCentre = false;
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
						// Convert.ToBoolean accepts only "True" or "False" in any case, so "Y"
						// raises a format error and the method returns 1.
						_JobStreaming = Convert.ToBoolean(sParameterValue.TrimEnd());

						if (bDebugMode)
						{
							bWriteToErrorLog("IxdaNia:sSetReportTemplateParameter:_JobStreaming:" + _JobStreaming.ToString());
						}

						break;

					case "Office365UserNAME":
						if (bDebugMode)
						{
							bWriteToErrorLog("ETFReportHandler:sSetReportTemplateParameter:_Office365UserNAME '" + sParameterName.Trim() + "'");
						}

						_Office365UserNAME = sParameterValue.TrimEnd();
						break;

					case "Office365Pwd":
						if (bDebugMode)
						{
							bWriteToErrorLog("ETFReportHandler:sSetReportTemplateParameter:Office365Pwd '" + sParameterName.Trim() + "'");
						}

						_Office365Pwd = sParameterValue.TrimEnd();
						break;

					case "UseIndividualAuthentication":
						// Parsed the same way as JobStreaming. When true, doEmailOutput replaces
						// the INI user and password with the two Office365 values.
						_UseIndividualAUthentication = Convert.ToBoolean(sParameterValue.TrimEnd());
						break;

					default:
						// Unknown names are logged and reported with 1, but the caller can carry
						// on setting other parameters.
						bWriteToErrorLog("ETFReportHandler:sSetReportTemplateParameter:ex:Invalid Parameter name passed in '" + sParameterName.Trim() + "'");
						res = 1;
						break;
				}
			}
			catch (Exception e)
			{
				res = 1;
				bWriteToErrorLog("ETFReportHandler:sSetReportTemplateParameter:ex:" + e.Message);
				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
			}
			return res;
		}

		/// <summary>
		/// Sets the user name that goes into the log file name, the user sub-folder, the USE$MAPI$
		/// and SAVE$IN$USR$FLDR sysvar names, the debug XML files and the email temp file. The
		/// assignment cannot throw, so the result is 0.
		/// </summary>
		public int sSetNexusUser(string sNexusUser)
		{
			int res = 0;
			try
			{
				_NexusUser = sNexusUser;
			}
			catch (Exception e)
			{
				res = 1;
				bWriteToErrorLog("ETFReportHandler:sSetNexusUser:ex:" + e.Message);
				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
			}
			return res;
		}

		/// <summary>
		/// Turns debug logging on or off and returns an empty string, or the error text on failure.
		/// The flag is tested as a substring of "Y|YES|T|TRUE" and the test is case-sensitive. So
		/// "YES", "T" or "RUE" turn it on, while "yes" or "N" turn it off.
		/// </summary>
		public string setDebugMode(string sDebugFlag)
		{
			string res = string.Empty;
			try
			{
				if ("Y|YES|T|TRUE".Contains(sDebugFlag))
				{
					// The message is written only when debug was already on. Switching on
					// therefore logs nothing, and switching off logs before the flag clears.
					if (bDebugMode)
						bWriteToErrorLog("Debug Mode on.");

					bDebugMode = true;
				}
				else
				{
					if (bDebugMode)
						bWriteToErrorLog("Debug Mode turning off.");

					bDebugMode = false;
				}
			}
			catch (Exception e)
			{
				bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.setDebugMode" + "\t" + e.Message);
				res = "ETFReportHandler:setDebugMode:ex:" + e.Message;

				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
			}
			return res;
		}

		/// <summary>
		/// Empties a DataSet in place and returns an empty string or the error text. Relations go
		/// first so no table is still part of one when it is removed. Then rows are cleared and the
		/// tables are removed from last to first, so each removal leaves the indexes still to be
		/// visited unchanged.
		/// </summary>
		private string sEmptyDataSet(ref DataSet ds)
		{
			string res = string.Empty;
			try
			{
				ds.Relations.Clear();
				ds.AcceptChanges();
				ds.Clear();

				for (int i = ds.Tables.Count - 1; i >= 0; i--)
				{
					ds.Tables.Remove(ds.Tables[i].TableName.ToString());
				}
				ds.AcceptChanges();
			}
			catch (Exception e)
			{
				bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.sEmptyDataSet" + "\t" + e.Message);
				res = res + "ETFReportHandler:sEmptyDataSet:ex: " + e.Message;

				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
			}
			return res;
		}

		/// <summary>
		/// Starts a new load: the DataSet is replaced with an empty one, then tables and columns
		/// come from the XSD and each column's type code is kept in _TypeCode. It returns an empty
		/// string on success, or a message when the file is missing or the schema cannot be read.
		/// Data from any earlier load is dropped even if this load fails. The MarshalAs attributes
		/// pass the string as an ANSI pointer for interop callers.
		/// </summary>
		public string sLoadSchemaFile([MarshalAs(UnmanagedType.LPStr)] string sFileName)
		{
			string res = string.Empty;

			if (bDebugMode)
				bWriteToErrorLog("sLoadSchemaFile sFileName:" + sFileName);

			try
			{
				dsFastReport = new DataSet();

				if (bDebugMode)
					bWriteToErrorLog("sLoadSchemaFile 2");

				if (res.Equals(string.Empty))
				{
					if (bDebugMode)
						bWriteToErrorLog("sLoadSchemaFile 3");

					// A missing file leaves the new DataSet without tables, so later row calls
					// fail until a schema loads.
					if (File.Exists(sFileName))
					{
						if (bDebugMode)
							bWriteToErrorLog("sLoadSchemaFile 4");

						// Reads only the schema, so every table starts with no rows.
						dsFastReport.ReadXmlSchema(sFileName);

						if (bDebugMode)
							bWriteToErrorLog("sLoadSchemaFile 5");

						for (int i = 0; i < dsFastReport.Tables.Count; i++)
						{
							for (int j = 0; j < dsFastReport.Tables[i].Columns.Count; j++)
							{
								// Stored by the table's position, which sUpdateRow recovers with
								// Tables.IndexOf, and by the column ordinal, which callers pass as
								// iFieldIndex. For example, a schema with tables A and B stores
								// B's third column at [1, 2].
								_TypeCode[i, j] = Type.GetTypeCode(dsFastReport.Tables[i].Columns[j].DataType);
								if (bDebugMode)
									bWriteToErrorLog("Table:'" + dsFastReport.Tables[i].TableName.TrimEnd() +
									"', Column Name:'" + dsFastReport.Tables[i].Columns[j].ColumnName.TrimEnd() + "', Column Type:'" + _TypeCode[i, j].ToString() + "'");
							}
						}
					}
					else
					{
						bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.sLoadSchemaFile" + "\t" + "Schema file does not exist '" + sFileName.Trim() + "'");
						res = res + "ETFReportHandler:sLoadSchemaFile:Schema file does not exist '" + sFileName.Trim() + "'";
					}
				}
			}
			catch (Exception e)
			{
				bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.sLoadSchemaFile" + "\t" + e.Message);
				res = res + "ETFReportHandler:sLoadSchemaFile:ex:" + e.Message;

				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
				if (bDebugMode)
					bWriteToErrorLog("sLoadSchemaFile: result: " + res);
			}

			return res;
		}

		/// <summary>
		/// True when sLoadSchemaFile returns no message.
		/// </summary>
		public bool bLoadSchemaFile([MarshalAs(UnmanagedType.LPStr)] string sFileName)
		{
			return string.IsNullOrEmpty(sLoadSchemaFile(sFileName));
		}

		/// <summary>
		/// Converts the text to the type recorded for the column and stores it in the row from the
		/// last AddNewRow. It returns an empty string, or the conversion error text with the field
		/// left as it was. For a Decimal column, "12.50" stores 12.50m under a culture with a dot
		/// decimal separator.
		/// </summary>
		public string sUpdateRow([MarshalAs(UnmanagedType.LPStr)] string sTableName, int iFieldIndex, [MarshalAs(UnmanagedType.LPStr)] string sValue)
		{
			// The table is found by its position in the DataSet, so the name must match a loaded
			// table for the right set of type codes to be used.
			TypeCode FieldType = _TypeCode[dsFastReport.Tables.IndexOf(sTableName), iFieldIndex];
			string res = string.Empty;
			try
			{
				switch (FieldType)
				{
					case TypeCode.Boolean:
						dsFastReportDataRow[iFieldIndex] = Convert.ToBoolean(sValue);
						break;

					// DBNull, Empty and any type not listed, for example Int64 or Single, store
					// the text itself and leave any conversion to the column.
					case TypeCode.DBNull:
						dsFastReportDataRow[iFieldIndex] = Convert.ToString(sValue);
						break;

					case TypeCode.DateTime:
						// TrimEnd makes an all-blank value count as empty. Blank text or
						// "0000/00/00" leaves the field unset, which is DBNull unless the schema
						// gives a default; any other text must parse as a date or the error text
						// is returned.
						if (!sValue.TrimEnd().Equals(string.Empty) && !sValue.TrimEnd().Equals("0000/00/00"))
							dsFastReportDataRow[iFieldIndex] = Convert.ToDateTime(sValue);
						break;

					case TypeCode.Decimal:
						dsFastReportDataRow[iFieldIndex] = Convert.ToDecimal(sValue);
						break;

					case TypeCode.Double:
						dsFastReportDataRow[iFieldIndex] = Convert.ToDouble(sValue);
						break;

					case TypeCode.Empty:
						dsFastReportDataRow[iFieldIndex] = Convert.ToString(sValue);
						break;

					case TypeCode.Int16:
						dsFastReportDataRow[iFieldIndex] = Convert.ToInt16(sValue);
						break;

					case TypeCode.Int32:
						dsFastReportDataRow[iFieldIndex] = Convert.ToInt32(sValue);
						break;

					case TypeCode.String:
						dsFastReportDataRow[iFieldIndex] = sValue;
						break;

					default:
						dsFastReportDataRow[iFieldIndex] = Convert.ToString(sValue);
						break;
				}
			}
			catch (Exception e)
			{
				bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.sUpdateRow" + " table:'" + sTableName.TrimEnd() + "'\t" + "sValue='" + sValue.TrimEnd() + "'" + "\t" + e.Message);
				res = res + "ETFReportHandler:sUpdateRow:ex: " + e.Message;

				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
			}

			return res;
		}

		/// <summary>
		/// Adds the row built since AddNewRow to the named table and accepts changes, so the row
		/// counts as unchanged data. Calling it twice for the same row without a new AddNewRow
		/// fails because the row already belongs to the table; the error comes back as the returned
		/// text.
		/// </summary>
		public string sCommitRow([MarshalAs(UnmanagedType.LPStr)] string sTableName)
		{
			string res = string.Empty;
			try
			{
				dsFastReport.Tables[sTableName].Rows.Add(dsFastReportDataRow);
				dsFastReport.Tables[sTableName].AcceptChanges();

				if (bDebugMode)
					bWriteToErrorLog("Table '" + dsFastReport.Tables[sTableName].ToString() + "' , row count:'" + dsFastReport.Tables[sTableName].Rows.Count.ToString() + "'");
			}
			catch (Exception e)
			{
				bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.sCommitRow" + "\t" + e.Message);
				res = res + "ETFReportHandler:sCommitRow:ex:" + e.Message;

				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
			}

			return res;
		}

		/// <summary>
		/// Starts a new row for the named table with that table's columns and defaults; the row
		/// stays detached until sCommitRow. An unknown table name returns the error text and leaves
		/// the previous row in dsFastReportDataRow.
		/// </summary>
		public string AddNewRow([MarshalAs(UnmanagedType.LPStr)] string sTableName)
		{
			string res = string.Empty;

			if (bDebugMode)
				bWriteToErrorLog("AddNewRow1");

			if (bDebugMode)
				bWriteToErrorLog("AddNewRow2");

			try
			{
				if (bDebugMode)
				{
					bWriteToErrorLog("AddNewRow4.5: dsname: " + dsFastReport.DataSetName.ToString());
					bWriteToErrorLog("AddNewRow4.6: sTableName: '" + sTableName + "'");
					bWriteToErrorLog("AddNewRow4.7: TableName: " + dsFastReport.Tables[sTableName].TableName.ToString());
				}
				dsFastReportDataRow = dsFastReport.Tables[sTableName].NewRow();
			}
			catch (Exception e)
			{
				bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.AddNewRow" + "\t" + e.Message);
				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}

				res = res + "ETFReportHandler:AddNewRow" + e.Message;
			}

			return res;
		}

		/// <summary>
		/// Removes every row of one table while keeping its columns, after sValidateTableName
		/// confirms the table exists. An unknown name returns that check's message.
		/// </summary>
		public string sClearTable([MarshalAs(UnmanagedType.LPStr)] string sTableName)
		{
			string res = string.Empty;
			try
			{
				res = sValidateTableName(sTableName);
				if (res.Equals(string.Empty))
				{
					dsFastReport.Tables[sTableName].Clear();
				}
			}
			catch (Exception e)
			{
				bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.sClearTable" + "\t" + e.Message);
				res = res + "ETFReportHandler:sClearTable:ex:" + e.Message;

				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
			}

			return res;
		}

		#endregion PublicFunctions

		#region privatefunctions

		/// <summary>
		/// Returns an empty string when the name is in the DataSet, and otherwise a logged message.
		/// </summary>
		private string sValidateTableName([MarshalAs(UnmanagedType.LPStr)] string sTableName)
		{
			string res = string.Empty;

			//Check that passed table name exists

			try
			{
				// A missing name makes the indexer return null, and calling ToString on null
				// throws; that throw is how the catch detects the missing table.
				sTableName = dsFastReport.Tables[sTableName].ToString();
			}
			catch
			{
				bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.sValidateTableName" + "\t" + "Table Name does not Exist '" + sTableName.ToString().TrimEnd() + "'");
				res = "ETFReportHandler:sPopulateData:Table Name does not Exist '" + sTableName.ToString().TrimEnd() + "'";
			}

			return res;
		}

		#endregion privatefunctions

		#region FastReport

		/// <summary>
		/// Each row pairs a display description with its file extension. Upper-cased, each
		/// extension matches a case in doFileOutput.
		/// </summary>
		public string[,] FastReportExportTypes = new string[,]{
				{"Extensible Markup Language *.xml",	"xml"},
				{"Graphics Interchange Format *.gif",	"gif"},
				{"Hyper Text Markup Language *.htm", "htm"},
				{"Joint Photographic Experts Group *.jpg","jpg"},
				{"Microsoft Excel *.xls","xls"},
				{"Microsoft Excel 2007 *.xlsx","xlsx"},
				{"Microsoft Powerpoint 2007 *.pptx","pptx"},
				{"Microsoft Word *.doc","doc"},
				{"Microsoft Word 2007 *.docx","docx"},
				{"Portable Document Format *.pdf","pdf"},
				{"Portable Network Graphics *.png","png"},
				{"Rich Text Format *.rtf","rtf"},
				{"Tagged Image File Format *.tif","tif"},
				{"Text *.txt","txt"},
				{"Windows Bitmap *.bmp","bmp"},
				{"Windows Metafile *.wmf","wmf"}
											};

		/// <summary>
		/// Writes the rows of the DataSet as XML to the given path without the schema, which
		/// DataSet.WriteXml leaves out by default. Returns an empty string or the error text.
		/// </summary>
		public string sOutputXMLFile([MarshalAs(UnmanagedType.LPStr)] string sOutputPath)
		{
			string res = string.Empty;

			try
			{
				dsFastReport.WriteXml(sOutputPath);
			}
			catch (Exception e)
			{
				bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.sOutputXMLFile" + "\t" + e.Message);
				res = "ETFReportHandler:sOutputXMLFile:ex:" + e.Message;

				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
			}

			return res;
		}

		/// <summary>
		/// Appends one time-stamped line to the log and returns whether the write worked. With a
		/// user set, the user is added to the file name: "FastReports.log" with user "user1 "
		/// becomes "FASTREPORTS_USER1.LOG". The text is also handed to a ReportStatus object, as
		/// information on success or as a warning on failure.
		/// </summary>
		private bool bWriteToErrorLog(string sErrorStr)
		{
			bool res = true;
			StreamWriter sw;
			string sMessage;

			//Can't use std try catches, as this will lead to infinite loop on error
			Brarara.ReportStatus ReportStatus = new Brarara.ReportStatus();

			//Create Log File name
			string sErrLogFileName = sLogFileName;

			try
			{
				if (!string.IsNullOrEmpty(_NexusUser.TrimEnd()))
				{
					sErrLogFileName = sLogFileName.ToUpper().Replace(".LOG", "").TrimEnd();
					sErrLogFileName = sErrLogFileName + "_" + _NexusUser.TrimEnd().ToUpper().TrimEnd() + ".LOG";
				}

				// Each line is the local date and time, two tabs, then the text with trailing
				// blanks removed.
				sMessage = DateTime.Now.ToString() + "\t\t" + sErrorStr.TrimEnd();

				//Open File in append mode
				sw = new StreamWriter(sErrLogFileName, true);
				// The writer is opened in append mode and closed on each call, so the file is not
				// held open between log lines.
				sw.WriteLine(sMessage);
				sw.Flush();
				sw.Dispose();
				sw.Close();

				ReportStatus.setReportInfomation(sErrorStr, "IxdaNia");
			}
			catch (Exception e)
			{
				res = false;
				ReportStatus.SetWarning(sErrorStr, "", "IxdaNia");

				// A failure to write the log is reported through the return value, not thrown, so a
				// call made from inside another catch keeps that catch's own error.
				Debug.WriteLine("Error writing to log file:ex:" + e.Message);
				return res;
			}
			finally
			{
			}

			// The status is added only when the write succeeded. On failure the method returns
			// before this line.
			ReportStatuses.Add(ReportStatus);

			return res;
		}

		/// <summary>
		/// Public entry that runs the full routine with the given values and returns its result. An
		/// exception that escapes the routine, such as a template that fails to load, is logged and
		/// becomes false.
		/// </summary>
		public bool PrintReport(string sReportTemplate, string sPrinter
		, string sReportName, string sFileName, string sFileType
		, string sSender, string sEmailAddress, string sAttachmentType
		, string sSubject, string sBody, string sDestination, int iNoCopies)
		{
			bool res = true;

			try
			{
				res = PrintReportRoutine(sReportTemplate, sPrinter
		, sReportName, sFileName, sFileType
		, sSender, sEmailAddress, sAttachmentType
		, sSubject, sBody, sDestination, iNoCopies);
			}
			catch (Exception e)
			{
				res = false;
				bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.PrintReport" + "\t" + e.Message);
				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
			}

			return res;
		}

		/// <summary>
		/// Although it takes the full parameter list, this passes only the template, report name,
		/// file name and copies to the four-argument routine. That routine renders a PDF into
		/// fileData and sends nothing anywhere. Any error comes back as false after logging.
		/// </summary>
		public bool PrintReportNotPrint(string sReportTemplate, string sPrinter
		, string sReportName, string sFileName, string sFileType
		, string sSender, string sEmailAddress, string sAttachmentType
		, string sSubject, string sBody, string sDestination, int iNoCopies)
		{
			bool res = true;

			try
			{
				res = PrintReportRoutine(sReportTemplate, sReportName, sFileName, iNoCopies);
			}
			catch (Exception e)
			{
				res = false;
				bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.PrintReport" + "\t" + e.Message);
				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
			}

			return res;
		}

		//Print report but do not output
		private bool PrintReportRoutine(string sReportTemplate, string sReportName, string sFileName, int iNoCopies)
		{
			// Renders the template with the current DataSet to PDF bytes in memory, and records
			// the file name and type for a later insert. Any failure is rethrown as a new
			// exception whose message starts with "PrintReportRoutine:ex", so callers must catch
			// it.
			try
			{
				FastReport.Report frReport = new FastReport.Report();

				//Set the report's path
				frReport.Load(sReportTemplate);

				//Clear connections
				frReport.Report.Dictionary.Connections.Clear();

				//Bind data to FastReport Report
				frReport.Report.RegisterData(dsFastReport);

				//Don't display the little progress window on preview
				FastReport.Utils.Config.ReportSettings.ShowProgress = false;
				// These are global FastReport settings, so they also apply to reports rendered
				// later in the same process by the main routine.
				FastReport.Utils.Config.ReportSettings.ShowPerformance = false;

				sStartupPath = ApplicationPath();

				//Prepare the report
				if (sFileName.Equals(string.Empty))
				{
					// The GUID name ending in ".pdf" is kept in _sFileName below; this routine
					// writes no file.
					sFileName = System.Guid.NewGuid().ToString() + ".pdf";
				}

				frReport.Prepare();
				//memory stream
				MemoryStream ms = new MemoryStream();

				FastReport.Export.Pdf.PDFExport export = new FastReport.Export.Pdf.PDFExport();
				frReport.Export(export, ms);

				fileData = new byte[ms.Length];
				// ToArray returns a copy of the written bytes, which replaces the array sized from
				// ms.Length on the line above.
				fileData = ms.ToArray();

				// Recorded for the insert that follows. The type here is "PDF" whatever the caller
				// asked for.
				_sFileName = sFileName;
				_sFileType = "PDF";
			}
			catch (Exception e)
			{
				throw new Exception("PrintReportRoutine:ex" + e.Message);
			}
			return true;
		}

		/// <summary>
		/// Moves a file name into a sub-folder named after the user, creating the folder if needed,
		/// when UseSubFolder is "Y" and job streaming is off. For example, "C:\Out\rep.pdf" with
		/// user "USER1" becomes "C:\Out\USER1\rep.pdf". A name with no backslash makes the path
		/// split throw, which returns false with the name unchanged.
		/// </summary>
		private bool AppendFileOutputSubFolder(ref string sFileName)
		{
			try
			{
				if (bDebugMode)
					bWriteToErrorLog("AppendFileOutputSubFolder _UseSubFolder.TrimEnd(): " + _UseSubFolder.TrimEnd());

				if (bDebugMode)
					bWriteToErrorLog("AppendFileOutputSubFolder _JobStreaming: " + _JobStreaming.ToString());

				// Here job streaming turns the sub-folder off whatever the SAVE$IN$USR$FLDR sysvar
				// holds; doFileOutput lets that sysvar override it.
				if (_UseSubFolder.TrimEnd().Equals("Y") && !_JobStreaming)
				{
					string sFileNameWithSubFolder = sFileName;

					//add user directory
					string sSubFolder = _NexusUser.TrimEnd();
					if (!sSubFolder.Equals(string.Empty))
					{
						int iSlashPos = sFileName.LastIndexOf("\\");
						// Splits at the last backslash. For "C:\Out\rep.pdf" the slash is at index
						// 6 and the trimmed length is 14, so the name part is 14 - 1 - 6 = 7
						// characters, "rep.pdf", and trailing blanks are dropped.
						string sFileNameNoPath = sFileName.Substring(iSlashPos + 1, sFileName.TrimEnd().Length - 1 - iSlashPos);
						string sFileNamePath = sFileName.Substring(0, iSlashPos);
						sFileNamePath = System.IO.Path.Combine(sFileNamePath, sSubFolder);

						sFileNameWithSubFolder = System.IO.Path.Combine(sFileNamePath, sFileNameNoPath);

						//Now we need to make sure the sub-folder exists
						if (!System.IO.Directory.Exists(sFileNamePath))
						{
							try
							{
								System.IO.Directory.CreateDirectory(sFileNamePath.TrimEnd());

								if (!System.IO.Directory.Exists(sFileNamePath.TrimEnd()))
								{
									bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.sOutputXMLFile" + "\t" + " Can not create SubFolder - IO error '" + sFileNamePath.TrimEnd() + "'");
								}
							}
							catch (Exception e)
							{
								bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.sOutputXMLFile" + "\t" + " Can not create SubFolder '" + sFileNamePath.TrimEnd() + "'" + e.Message);
								if (bDebugMode)
								{
									bWriteToErrorLog(e.StackTrace);
								}
								// If the folder cannot be created, the original name is kept and
								// output goes to the parent folder, and the method still returns
								// true.
								sFileNameWithSubFolder = sFileName;
							}
						}
					}
					sFileName = sFileNameWithSubFolder;
				}
			}
			catch (Exception ex)
			{
				bWriteToErrorLog("File Export, Error creating subfolder for user '" + sUserName + "'" + Environment.NewLine + ex.Message.ToString());
				if (bDebugMode)
				{
					bWriteToErrorLog(ex.StackTrace);
				}
				return false;
			}

			return true;
		}

		/// <summary>
		/// Chooses between raising ViewReport and calling Show for the VIEW destination.
		/// </summary>
		public Boolean UserAnotherThread = false;

		/// <summary>
		/// Loads the template, binds the DataSet, optionally renders a PDF into fileData for the
		/// document centre, then sends the report to one destination: VIEW, PRINTER, FILE, EMAIL or
		/// FAX. It returns false after logging when a prepare, export, view, print or output step
		/// fails. A template that fails to load throws to the caller. Any other destination does
		/// nothing further and returns true.
		/// </summary>
		private bool PrintReportRoutine(string sReportTemplate, string sPrinter
		, string sReportName, string sFileName, string sFileType
		, string sSender, string sEmailAddress, string sAttachmentType
		, string sSubject, string sBody, string sDestination, int iNoCopies)
		{
			//Remove any leading/trailing blanks

			sDestination = sDestination.ToUpper().TrimEnd();

			if (bDebugMode)
				bWriteToErrorLog("PrintReport 1");

			//Declare the report
			FastReport.Report frReport = new FastReport.Report();

			if (bDebugMode)
				bWriteToErrorLog("PrintReport 2: report Template: '" + sReportTemplate + "'");

			//Set the report's path
			frReport.Load(sReportTemplate);

			if (bDebugMode)
				bWriteToErrorLog("PrintReport 3");

			if (bDebugMode)
				bWriteToErrorLog("PrintReport 4");

			//Bind data to FastReport Report
			frReport.Report.RegisterData(dsFastReport);

			if (bDebugMode)
				bWriteToErrorLog("PrintReport 5");

			// The email and fax output make this the current directory, so their relative paths
			// resolve under the assembly folder.
			sStartupPath = ApplicationPath();

			if (bDebugMode)
				bWriteToErrorLog("PrintReport 6: Destination: '" + sDestination + "'");

			// Rendered before the destination is handled, so fileData holds a PDF even when the
			// report goes to a printer or viewer. The print, file, email and fax paths prepare the
			// report again themselves.
			if (PrintToDocCentre)
			{
				if (sFileName.Equals(string.Empty))
				{
					sFileName = System.Guid.NewGuid().ToString() + ".pdf";
				}

				try
				{
					frReport.Prepare();
				}
				catch (Exception e)
				{
					bWriteToErrorLog("Error preparing report for Doc Center in Fast Reports: " + e.Message.ToString());
					if (bDebugMode)
					{
						bWriteToErrorLog(e.StackTrace);
					}
					return false;
				}

				//memory stream
				MemoryStream ms = new MemoryStream();

				FastReport.Export.Pdf.PDFExport export = new FastReport.Export.Pdf.PDFExport();
				try
				{
					frReport.Export(export, ms);
				}
				catch (Exception e)
				{
					bWriteToErrorLog("Error exporting document for Document Center in Fast Reports: " + e.Message.ToString());
					if (bDebugMode)
					{
						bWriteToErrorLog(e.StackTrace);
					}
					return false;
				}

				fileData = new byte[ms.Length];
				fileData = ms.ToArray();

				// The name kept here may be the GUID name made above; the parameterless
				// document-centre insert reads it back.
				_sFileName = sFileName;
				_sFileType = "PDF";
			}

			frReport.Refresh();

			// Comparisons are on the upper-cased, right-trimmed value, so "file " and "File" both
			// select FILE, while a value with leading blanks selects nothing.
			if (sDestination == "VIEW")
			{
				if (bDebugMode)
					bWriteToErrorLog("PrintReport 7");

				try
				{
					// The event passes the report object itself. With no subscriber the
					// null-conditional call does nothing, and the method still returns true.
					if (UserAnotherThread)
					{
						this.ViewReport?.Invoke(frReport);
					}
					else
					{
						frReport.Show();

						if (bDebugMode)
							bWriteToErrorLog("PrintReport 8");
					}
				}
				catch (Exception e)
				{
					bWriteToErrorLog("Error viewing report in Fast Reports: " + e.Message.ToString());
					if (bDebugMode)
					{
						bWriteToErrorLog(e.StackTrace);
					}
					return false;
				}
			}
			else if (sDestination == "PRINTER")
			{
				// An empty printer name leaves the printer as loaded from the template.
				if (sPrinter != "")
				{
					frReport.PrintSettings.Printer = sPrinter;
				}

				// No print dialog is shown, so the copy count comes only from iNoCopies.
				frReport.PrintSettings.ShowDialog = false;
				frReport.PrintSettings.Copies = iNoCopies;

				try
				{
					frReport.Prepare();
				}
				catch (Exception e)
				{
					bWriteToErrorLog("Error preparing report for printing in Fast Reports: " + e.Message.ToString());
					if (bDebugMode)
					{
						bWriteToErrorLog(e.StackTrace);
					}
					return false;
				}

				try
				{
					frReport.Print();
				}
				catch (Exception e)
				{
					bWriteToErrorLog("Error printing report in Fast Reports: " + e.Message.ToString());
					if (bDebugMode)
					{
						bWriteToErrorLog(e.StackTrace);
					}
					return false;
				}
			}
			else if (sDestination == "FILE")
			{
				//check system settings for sub-folder per user
				if (!_NexusUser.Trim().Equals(string.Empty))
				{
					// When no connection is set, GetSysvars reads the settings first. Without a
					// user, the previous _SaveInUsrFldr value stays.
					_SaveInUsrFldr = GetSysvars("SAVE$IN$USR$FLDR" + _NexusUser.Trim());
				}

				// doFileOutput prepares and exports the report; its result is this method's
				// result.
				return doFileOutput(frReport, sFileName, sFileType);
			}
			else if (sDestination == "EMAIL")
			{
				// The email path uses the caller's values, but its error lines log the
				// debtor/creditor, document key and address from the stored fields.
				return doEmailOutput(frReport, sSender, sEmailAddress, sSubject, sFileName, sAttachmentType, sReportName, sBody);
			}
			else if (sDestination == "FAX")
			{
				//Load Fax information
				if (bDebugMode)
					bWriteToErrorLog("FaxReport 11");

				// Used only to hold the TIFF export object; the fax is sent by the external
				// program below, not through this instance.
				FastReport.Export.Email.EmailExport EmailExportInstance = new FastReport.Export.Email.EmailExport();

				if (bDebugMode)
					bWriteToErrorLog("FaxReport 12");

				try
				{
					//Use the application's fax setup
					Brarara.Profile.Ini fini = new Brarara.Profile.Ini(".\\FXEM.INI");

					if (bDebugMode)
						bWriteToErrorLog("FaxReport 13");

					fini.Name = Path.Combine(".\\FXEM.INI");

					string sMsFaxServer = GetSysvars("MSFaxServer");

					// The sysvar must start with "Y" followed by the server name: "YFAXSRV" gives
					// "FAXSRV". "Y" alone, a blank value or any other first letter logs and throws
					// into the catch below, which returns false.
					if (sMsFaxServer.PadRight(1).Substring(0, 1).Equals("Y"))
					{
						if (sMsFaxServer.Length > 1)
						{
							sMsFaxServer = sMsFaxServer.Substring(1, sMsFaxServer.TrimEnd().Length - 1);
						}
						else
						{
							bWriteToErrorLog("Fax Sever not configured: MsFaxServerFlag = '" + sMsFaxServer + "'");
							throw new Exception("Fax Sever not configured: MsFaxServerFlag = '" + sMsFaxServer + "'");
						}
					}
					else
					{
						bWriteToErrorLog("Fax Sever not configured: MsFaxServerFlag = '" + sMsFaxServer + "'");
						throw new Exception("Fax Sever not configured: MsFaxServerFlag = '" + sMsFaxServer + "'");
					}

					//Get FXEM options from the INI
					string sServers = string.Empty;

					fini.Name = ".\\FXEM.INI";

					// The temp folder comes from the TmpDir key of the BOTH section, with "." as
					// the default. A value starting with "." becomes a full path under the
					// assembly folder once the current directory moves below.
					string sTempDir = fini.GetValue("BOTH", "TmpDir", ".");
					// The suffix is the last eight digits of DateTime.Now.Ticks, so report "INV"
					// gives "INV-" followed by those eight digits.
					string sTempFileName = sReportName + "-" + (DateTime.Now.Ticks.ToString().Substring(DateTime.Now.Ticks.ToString().Length - 8));

					// From here relative paths resolve under the assembly folder. The change lasts
					// for the process, so later log writes land there too.
					Environment.CurrentDirectory = sStartupPath;
					if (sTempDir.StartsWith(".")) sTempDir = System.IO.Path.GetFullPath(sTempDir);
					// Only an empty name gets the temporary TIFF path; a caller's name is used
					// unchanged.
					if (sFileName.Trim().Equals(string.Empty)) sFileName = Path.Combine(sTempDir, sTempFileName + ".tif");
					sAttachmentType = sAttachmentType.ToUpper();

					try
					{
						frReport.Prepare();
					}
					catch (Exception e)
					{
						bWriteToErrorLog("Error preparing report for Fax in Fast Reports: " + e.Message.ToString());
						if (bDebugMode)
						{
							bWriteToErrorLog(e.StackTrace);
						}
						return false;
					}

					FastReport.Export.Image.ImageExport imageExport = new FastReport.Export.Image.ImageExport();
					imageExport.ImageFormat = FastReport.Export.Image.ImageExportFormat.Tiff;
					EmailExportInstance.Export = imageExport;
					try
					{
						// The fax goes out as a TIFF written to the name the caller passed, or to
						// the temporary name, and that name is handed to the fax program.
						frReport.Export(imageExport, sFileName);
					}
					catch (Exception e)
					{
						bWriteToErrorLog("Error exporting report for Fax in Fast Reports: " + e.Message.ToString());
						if (bDebugMode)
						{
							bWriteToErrorLog(e.StackTrace);
						}
						return false;
					}

					Process P = new Process();
					P.StartInfo.WorkingDirectory = ".";

					if(bDebugMode)
						bWriteToErrorLog("Fax Sever WorkingDirectory= '" + P.StartInfo.WorkingDirectory + "'");

					// Arguments are separated by single spaces, so spaces inside each value become
					// '*' to keep each value one token. The order is file, fax server, recipient,
					// sender, then the recipient again.
					P.StartInfo.Arguments = sFileName.Replace(' ', '*') + " " + sMsFaxServer.Replace(' ', '*') + " "
					+ sEmailAddress.Replace(' ', '*') + " " + sSender.Replace(' ', '*') + " " + sEmailAddress.Replace(' ', '*');

					if (bDebugMode)
						bWriteToErrorLog("Fax Sever Arguments= '" + P.StartInfo.Arguments + "'");

					P.StartInfo.FileName = "ETMSSendFax.exe";
					P.Start();

					if (bDebugMode)
						bWriteToErrorLog("ETMSSendFax.exe, launched process");

					// Waits up to 60000 ms, one minute, and kills a program still running then.
					// The exit code is not read, so the method returns true either way.
					if (!P.WaitForExit(60000))
					{
						P.Kill();

						if (bDebugMode)
							bWriteToErrorLog("ETMSSendFax.exe, killed process");
					}
				}
				catch (Exception e)
				{
					bWriteToErrorLog("Export error exporting file for email " + e.Message.ToString());
					if (bDebugMode)
					{
						bWriteToErrorLog(e.StackTrace);
					}
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Runs the main routine with the given values. When that succeeds, it reads the
		/// document-centre settings and inserts the document by file name together with the
		/// caller's XML and XSD values. The period text is converted with Convert.ToDecimal, so a
		/// value that does not parse throws into the catch and returns false. A failed print logs
		/// the document type and key and returns false without an insert.
		/// </summary>
		public bool PrintReportAndAddToDocCentre(string sReportTemplate, string sPrinter
		, string sReportName, string sFileName, string sFileType
		, string sSender, string sEmailAddress, string sAttachmentType
		, string sSubject, string sBody, string sDestination, int iNoCopies
		, string sDocumentType, string sDocumentKey, string sDebtorCreditor, string sModule, string sXMLFile, string sXSDFile, string dNexusYearPeriod
		, string sNexusLogin, string sChildRecord)
		{
			bool bresult = true;

			try
			{
				if (bDebugMode)
					bWriteToErrorLog("PrintReportAndAddToDocCentre Call print report routine");

				bresult = PrintReportRoutine(sReportTemplate, sPrinter, sReportName, sFileName, sFileType
				, sSender, sEmailAddress, sAttachmentType, sSubject, sBody, sDestination, iNoCopies);

				if (bDebugMode)
					bWriteToErrorLog("PrintReportAndAddToDocCentre after printing the report");

				if (bresult)
				{
					//Get Database connections

					GetNexusSettings();

					if (bDebugMode)
						bWriteToErrorLog("PrintReportAndAddToDocCentre About to instantiate clsETDocCentre");

					ETDocCentreDLL.clsETDocCentreDLL clsETDocCentre = new ETDocCentreDLL.clsETDocCentreDLL(bDebugMode);
					//Everything has been decrypted

					if (bDebugMode)
					{
						bWriteToErrorLog("PrintReportAndAddToDocCentre instantiated clsETDocCentre about to call InsertDocumentIntoDocCentre");

						bWriteToErrorLog("PrintReportAndAddToDocCentre sSQLSever: '" + sSQLSever + "'");
						bWriteToErrorLog("PrintReportAndAddToDocCentre sDatabase: '" + sDatabase + "'");
						bWriteToErrorLog("PrintReportAndAddToDocCentre sUserName: '" + sUserName + "'");
						bWriteToErrorLog("PrintReportAndAddToDocCentre sPwd: '********'");
						bWriteToErrorLog("PrintReportAndAddToDocCentre _sFileName: '" + sFileName + "'");
						bWriteToErrorLog("PrintReportAndAddToDocCentre _sDocumentType: '" + sDocumentType + "'");
						bWriteToErrorLog("PrintReportAndAddToDocCentre _sDocumentKey: '" + sDocumentKey + "'");
						bWriteToErrorLog("PrintReportAndAddToDocCentre _sDebtorCreditor: '" + sDebtorCreditor + "'");
						bWriteToErrorLog("PrintReportAndAddToDocCentre _sModule: '" + sModule + "'");
						bWriteToErrorLog("PrintReportAndAddToDocCentre _dNexusYearPeriod: '" + dNexusYearPeriod + "'");
					}

					clsETDocCentre.pwdAlreadyDecrypted = true;

					// This overload is given the caller's file name rather than fileData, and the
					// XML and XSD values as the caller passed them.
					clsETDocCentre.InsertDocumentIntoDocCentre(sSQLSever, sDatabase, sUserName, sPwd, sEncryptionKey, sFileName, sXSDFile,
					   sXMLFile, sDocumentType, sDocumentKey, sDebtorCreditor, sModule,
					   System.Convert.ToDecimal(dNexusYearPeriod), sNexusLogin, sChildRecord);

					// Statuses gathered by the document-centre class are copied here, so callers
					// see them in one list.
					ReportStatuses.AddRange(clsETDocCentre.ReportStatuses);

					if (bDebugMode)
						bWriteToErrorLog("PrintReportAndAddToDocCentre after insert into Doc centre");
				}
				else
				{
					bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.PrintReportAndAddToDocCentre" + "\t" + "Error occured printing document '" + sDocumentType.Trim() + "' - '" + sDocumentKey.Trim() + "'");
				}
			}
			catch (Exception e)
			{
				bWriteToErrorLog("ETFReportHandler.PrintReportAndAddToDocCentre" + "\t" + e.Message);

				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
				bresult = false;
			}
			return bresult;
		}

		/// <summary>
		/// Renders the report to PDF bytes without sending it anywhere, then inserts those bytes,
		/// the DataSet schema and the DataSet XML using the caller's connection values. Returns an
		/// empty string on success, "Error" when the rendering call returns false, or the exception
		/// message, including one from a failed render.
		/// </summary>
		public string ExportDocumentToDocCentre(string sReportTemplate
		   , string sReportName, string sFileName
		   , int iCopies
		   , string sSqlServer, string sDatabaseName, string sDBUser, string sDBEnryptedPwd, string sEncryptKey, decimal NexusPeriod
		   , string sModule, string sDebtorCreditor, string DocKey, string sNexusLogon, string sChildRecord)
		{
			string res = string.Empty;

			try
			{
				//Print report
				if (PrintReportRoutine(sReportTemplate, sReportName, sFileName, iCopies))
				{
					ETDocCentreDLL.clsETDocCentreDLL clsETDocCentre = new ETDocCentreDLL.clsETDocCentreDLL(bDebugMode);

					// Gives the stored document a new GUID name ending in ".pdf" when none was
					// passed.
					if (sFileName.Equals(string.Empty))
					{
						sFileName = System.Guid.NewGuid().ToString() + ".pdf";
					}

					//XSD file
					//memory stream
					MemoryStream ms = new MemoryStream();
					dsFastReport.WriteXmlSchema(ms);
					byte[] Data = ms.ToArray();
					// Both texts are decoded from the stream bytes as UTF-8 and are also kept in
					// _sXSDFile and _sXMLFile.
					_sXSDFile = Encoding.UTF8.GetString(Data);

					ms = new MemoryStream();
					dsFastReport.WriteXml(ms);
					Data = ms.ToArray();
					_sXMLFile = Encoding.UTF8.GetString(Data);

					clsETDocCentre.InsertDocumentIntoDocCentre(sSqlServer, sDatabaseName, sDBUser
							 , sDBEnryptedPwd, sEncryptKey, fileData, _sXSDFile, _sXMLFile, sReportName, DocKey, sDebtorCreditor
							 , sModule, NexusPeriod, sFileName, sNexusLogon, sChildRecord);
				}
				else
				{
					res = "Error";
				}
			}
			catch (Exception e)
			{
				res = e.Message;
				bWriteToErrorLog("ETFReportHandler.ExportDocumentToDocCentre 15 Parameters " + "\t" + e.Message);
				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
			}

			return res;
		}

		/// <summary>
		/// Uses the values stored by sSetReportTemplateParameter and sSetNexusUser to run the main
		/// routine. When that succeeds and PrintToDocCentre is on, it inserts the PDF bytes
		/// rendered in that routine, with the DataSet's schema and XML, under the configured
		/// document-centre connection. Returns bGlobalResult, which is false after any failure.
		/// </summary>
		public bool PrintReportAndAddToDocCentre()
		{
			bGlobalResult = true;

			try
			{
				if (bDebugMode)
				{
					bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters)");
					bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sReportTemplate: " + _sReportTemplate);
					bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sPrinter: " + _sPrinter);
					bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sReportName: " + _sReportName);
					bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sFileName: " + _sFileName);
					bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sFileType: " + _sFileType);
					bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sSender: " + _sSender);
					bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sEmailAddress: " + _sEmailAddress);
					bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sAttachmentType: " + _sAttachmentType);
					bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sSubject: " + _sSubject);
					bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sBody: " + _sBody);
					bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sDestination: " + _sDestination);
					bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _iNoOfCopies: " + _iNoOfCopies.ToString());

					//output the XSD an XML for diagnostic purposes
					try
					{
						bWriteToErrorLog("ETFReportHandler: Generating XSD and XML Files for debugging: _" + _NexusUser.Trim() + ".xsd, " + _sReportName + "_" + _NexusUser.Trim() + ".xml");


						// In debug mode the data and schema are written to the current directory
						// as report name, underscore and user, e.g. "INV_USER1.xsd". A failure
						// here is logged and does not stop the print.
						dsFastReport.WriteXmlSchema(_sReportName + "_" + _NexusUser.Trim() + ".xsd");
						dsFastReport.WriteXml(_sReportName + "_" + _NexusUser.Trim() + ".xml");

						bWriteToErrorLog("ETFReportHandler: Done.");
					}
					catch (Exception e)
					{
						bWriteToErrorLog("ETFReportHandler: Unable to generate Debug XML and XSD, error: " + e.Message);
						if (bDebugMode)
						{
							bWriteToErrorLog(e.StackTrace);
						}
					}
				}

				if (_OriginalOutput.TrimEnd() == "ELECTRONIC")
				{
					bGlobalResult = PrintReportRoutine(_sReportTemplate, _sPrinter, _sReportName, _sFileName, _sFileType
										, _sSender, _sEmailAddress, _sAttachmentType, _sSubject, _sBody, _sDestination, _iNoOfCopies);
				}
				else
				{
					//Print the report
					bGlobalResult = PrintReportRoutine(_sReportTemplate, _sPrinter, _sReportName, _sFileName, _sFileType
					, _sSender, _sEmailAddress, _sAttachmentType, _sSubject, _sBody, _sDestination, _iNoOfCopies);
				}

				// fileData is filled only by the PrintToDocCentre branch of the routine, which
				// this same flag enables, so the bytes inserted below are the ones just rendered.
				if (bGlobalResult && PrintToDocCentre)
				{
					//Get Database connections

					GetNexusSettings();

					ETDocCentreDLL.clsETDocCentreDLL clsETDocCentre = new ETDocCentreDLL.clsETDocCentreDLL(bDebugMode);
					//Everything has been decrypted
					clsETDocCentre.pwdAlreadyDecrypted = true;

					if (bDebugMode)
					{
						bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) before creating memory streams");
					}

					//XSD file
					MemoryStream ms = new MemoryStream();
					dsFastReport.WriteXmlSchema(ms);
					byte[] Data = ms.ToArray();
					_sXSDFile = Encoding.UTF8.GetString(Data);

					ms = new MemoryStream();
					dsFastReport.WriteXml(ms);
					Data = ms.ToArray();
					_sXMLFile = Encoding.UTF8.GetString(Data);

					if (bDebugMode)
					{
						bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) sSQLSever: " + sSQLSever);
						bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) sDatabase: " + sDatabase);
						bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) sUserName: " + sUserName);
						bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) sPwd: ********");
						bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sXSDFile: " + _sXSDFile);
						bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sXMLFile: " + _sXMLFile);
						bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sDocumentType: " + _sDocumentType);
						bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sDocumentKey: " + _sDocumentKey);
						bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sDebtorCreditor: " + _sDebtorCreditor);
						bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sModule: " + _sModule);
						bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _dNexusYearPeriod: " + _dNexusYearPeriod.ToString());
						bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) _sFileName: " + _sFileName);
					}
					//The file name may hold a full path, only the file name itself is stored
					_sFileName = Path.GetFileName(_sFileName);

					// The byte overload takes the rendered data, the stored file name after the
					// path is stripped, and the user and child document values set as parameters.
					clsETDocCentre.InsertDocumentIntoDocCentre(sSQLSever, sDatabase, sUserName, sPwd, sEncryptionKey, fileData, _sXSDFile, _sXMLFile,
					_sDocumentType, _sDocumentKey, _sDebtorCreditor, _sModule, _dNexusYearPeriod, _sFileName, _NexusUser, _ChildDocument);

					if (bDebugMode)
					{
						bWriteToErrorLog("PrintReportAndAddToDocCentre (no parameters) after InsertDocumentCall");
					}
				}
			}
			catch (Exception e)
			{
				bWriteToErrorLog("ETFReportHandler:PrintReportAndAddToDocCentre(no parameters):ex:" + e.Message);
				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}

				bGlobalResult = false;
			}

			return bGlobalResult;
		}

		#endregion FastReport

		#region SQLProperties

		//Set Connection
		public SqlConnection Connect
		{
			get
			{
				return SqlConnection;
			}

			set
			{
				SqlConnection = value;
			}
		}

		public string GetSysvars(string sName)
		{
			if (Connect == null)
			{
				GetNexusSettings();
			}

			DataIntegration.sql sqlDataRead = new DataIntegration.sql(Connect, "etfreportHandler");
			SqlParameter[] spNexus = new SqlParameter[1];
			sqlDataRead.ShowMessageBoxes = true;
			spNexus[0] = new SqlParameter("@Name", SqlDbType.VarChar, 500);
			spNexus[0].Value = sName;
			return sqlDataRead.executeSqlQueryToString("Select Value from sysvars where name = @Name", spNexus);
		}

		#endregion SqlProperties

		#region migratedFRexportcode

		/// <summary>
		/// Returns the folder of the assembly that calls this method, which is this handler's own
		/// assembly. On failure it returns the exception text, which then becomes sStartupPath.
		/// </summary>
		private string ApplicationPath()
		{
			//Get path of currently executing assembly
			try
			{
				return Path.GetDirectoryName(System.Reflection.Assembly.GetCallingAssembly().Location.ToString());
			}
			catch (Exception e)
			{
				return e.ToString();
			}
		}

		/// <summary>
		/// Reads the NEXUS configuration into a new SQL connection for sysvar lookups, and the
		/// DOCCENTRE configuration into the document-centre fields. It returns true or throws: a
		/// failure is logged and rethrown with the prefix "ETFReportHandler:GetNexusSettings:ex:",
		/// so false is never returned.
		/// </summary>
		public bool GetNexusSettings()
		{
			bool res = true;

			try
			{
				//Nexus settings 
				Brarara.DataAccessConfiguration NexusDatabaseSetting = new Brarara.DataAccessConfiguration("NEXUS");

				// Replaces any connection set earlier through Connect each time it runs.
				Connect = new SqlConnection(NexusDatabaseSetting.DbConnectionString);

				//Document Centre settings
				Brarara.DataAccessConfiguration DocCentreDatabaseSetting = new Brarara.DataAccessConfiguration("DOCCENTRE");

				// The data source, database, user, password and integrated-security flag are
				// copied as the configuration returns them.
				sSQLSever = DocCentreDatabaseSetting.DataSourceName;
				sDatabase = DocCentreDatabaseSetting.DataBaseName;
				sUserName = DocCentreDatabaseSetting.DBUserName;
				sPwd = DocCentreDatabaseSetting.DBUserPassword;
				bUseIntegratedSecurity = DocCentreDatabaseSetting.UseIntegratedSecurity;

				NexusSettingSetting2 = DocCentreDatabaseSetting.Setting2;

				//Setting2 of DOCCENTRE may redirect the insert to the DOCCENTREINSERT settings
				if (NexusSettingSetting2.TrimEnd().ToUpper().Equals("INSERTWITHNEXUSSECURITY"))
				{
					Brarara.DataAccessConfiguration NexusDatabaseInsertSetting = new Brarara.DataAccessConfiguration("DOCCENTREINSERT");

					sSQLSever = NexusDatabaseInsertSetting.DataSourceName;
					sDatabase = NexusDatabaseInsertSetting.DataBaseName;
					sUserName = NexusDatabaseInsertSetting.DBUserName;
					sPwd = NexusDatabaseInsertSetting.DBUserPassword;
					bUseIntegratedSecurity = NexusDatabaseInsertSetting.UseIntegratedSecurity;
					// After the redirect the field holds the DOCCENTREINSERT Setting2, and no
					// further redirect is checked.
					NexusSettingSetting2 = NexusDatabaseInsertSetting.Setting2;
				}
			}
			catch (Exception e)
			{
				res = false;
				bWriteToErrorLog("ETFReportHandler.GetNexusSettings" + "\t" + e.Message);
				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
				throw new Exception("ETFReportHandler:GetNexusSettings:ex:" + e.Message);
			}

			return res;
		}

		private String NexusSettingSetting1 = string.Empty;
		/// <summary>
		/// Holds Setting2 from the last GetNexusSettings call.
		/// </summary>
		private String NexusSettingSetting2 = string.Empty;
		private String NexusSettingSetting3 = string.Empty;
		private String NexusSettingSetting4 = string.Empty;
		private String NexusSettingSetting5 = string.Empty;

		//Office 365 using individual authentication
		private string _Office365UserNAME = string.Empty,
					   _Office365Pwd = string.Empty;

		/// <summary>
		/// Read only in the SMTP branch of doEmailOutput.
		/// </summary>
		private bool _UseIndividualAUthentication;

		/// <summary>
		/// Exports the prepared report to a file in the output folder and sends it by MAPI or by
		/// SMTP. MAPI is used when the sysvar USE$MAPI$ plus the user holds "Y" and the original
		/// output is not "ELECTRONIC"; SMTP uses the EMAIL section of FXEM.INI. Returns false after
		/// logging when a required value is blank, the folder cannot be made, the export fails or
		/// the SMTP class reports errors, and true otherwise.
		/// </summary>
		private bool doEmailOutput(FastReport.Report frReport, string sSender, string sEmailAddress, string sSubject, string sFileName, string sAttachmentType, string sReportName, string sBody)
		{
			//SMTP Stuff

			List<string> ToRecipientList = new List<string>();
			List<string> CCRecipientList = new List<string>();
			List<string> BCCRecipientList = new List<string>();
			List<string> AttachmentList = new List<string>();
			List<string> eMessages = new List<string>();
			// Default SMTP port, replaced when the INI server value carries a port after a comma.
			int SMTPPort = 25;

			FastReport.Export.Email.EmailExport EmailExportInstance = new FastReport.Export.Email.EmailExport();

			//Load SMTP information
			Brarara.Profile.Ini fini;

			string sServer,
					sUser,
					sPassword,
					sTempDir = string.Empty,
					sTempFileName = string.Empty,
					sMAPI = string.Empty,
					sBCCSelf;

			string sTempOutput;

			try
			{
				fini = new Brarara.Profile.Ini(".\\FXEM.INI");

				fini.Name = ".\\FXEM.INI";

				// Server, User, Password, BCCSelf and, when no sender is given, EmailAddress come
				// from the EMAIL section, with an empty default for each.
				sServer = fini.GetValue("EMAIL", "Server", "");
				sUser = fini.GetValue("EMAIL", "User", "");
				sPassword = fini.GetValue("EMAIL", "Password", "");

				sTempDir = string.Empty;

				// The sysvar name is "USE$MAPI$" followed by the trimmed user name, so each user
				// can choose MAPI; only an exact "Y" enables it.
				sMAPI = GetSysvars("USE$MAPI$" + _NexusUser.Trim());

				sBCCSelf = fini.GetValue("EMAIL", "BCCSelf", "");

				sTempFileName = string.Empty;

				// Initialise your application
				string[] Rp = new string[1];
				string[] To = new string[1];
				string[] CC = new string[1];

				if (bDebugMode)
				{
					bWriteToErrorLog("doEmailOutput _OriginalOutput: '" + _OriginalOutput + "'");
				}

				// Electronic output does not use MAPI, so the SMTP checks below apply.
				if (_OriginalOutput.TrimEnd() == "ELECTRONIC")
				{
					//Disable mapi
					sMAPI = "N";
				}

				//check that we have what we need to send an email
				if (sSender.Length <= 0)
				{
					//If not => Get default email add

					sSender = fini.GetValue("EMAIL", "EmailAddress", "");
				}

				// These checks apply only to SMTP; under MAPI a blank sender, server, recipient,
				// subject or body is allowed. Each failure logs the stored debtor/creditor,
				// document key and address, then returns false.
				if (sSender.Length <= 0 && sMAPI != "Y")
				{
					bWriteToErrorLog("Sender email address not set up");
					bWriteToErrorLog("Debtor/Creditor: '" + _sDebtorCreditor + "' key '" + _sDocumentKey + "' Email: '" + _sEmailAddress + "'");
					return false;
				}

				if (sMAPI != "Y" && sServer.Length <= 0)
				{
					bWriteToErrorLog("SMTP Server has not been set up");
					bWriteToErrorLog("Debtor/Creditor: '" + _sDebtorCreditor + "' key '" + _sDocumentKey + "' Email: '" + _sEmailAddress + "'");
					return false;
				}

				if (sEmailAddress.Length <= 0 && sMAPI != "Y")
				{
					bWriteToErrorLog("Recipient email address is blank");
					bWriteToErrorLog("Debtor/Creditor: '" + _sDebtorCreditor + "' key '" + _sDocumentKey + "' Email: '" + _sEmailAddress + "'");
					return false;
				}

				if (sSubject.Length <= 0 && sMAPI != "Y")
				{
					bWriteToErrorLog("Subject is blank");
					bWriteToErrorLog("Debtor/Creditor: '" + _sDebtorCreditor + "' key '" + _sDocumentKey + "' Email: '" + _sEmailAddress + "'");
					return false;
				}

				if (sBody.Length <= 0 && sMAPI != "Y")
				{
					bWriteToErrorLog("Body is blank");
					bWriteToErrorLog("Debtor/Creditor: '" + _sDebtorCreditor + "' key '" + _sDocumentKey + "' Email: '" + _sEmailAddress + "'");
					return false;
				}

				//Set any port optinos
				SMTPPort = 25;

				string[] srv;

				// A server value like "MAILHOST,587" gives host "MAILHOST" and port 587. Text
				// after the comma that is not a number throws and returns false through the outer
				// catch.
				srv = sServer.Split(',');
				if (srv.Length > 1)
				{
					SMTPPort = Convert.ToInt32(srv[1].TrimEnd());
				}
				sServer = srv[0].TrimEnd();

				//ReportOutputFolder
				sTempDir = GetSysvars("ETFRFileOutputLocation").Trim();

				if (bDebugMode)
					bWriteToErrorLog("sTempDir1:'" + sTempDir + "'");

				// An empty ETFRFileOutputLocation falls back to ETFRXMLSPOOLPATH, which is not
				// trimmed.
				if (sTempDir.CompareTo(string.Empty) == 0)
				{
					//get ETFR printing output path
					sTempDir = GetSysvars("ETFRXMLSPOOLPATH");
				}

				if (bDebugMode)
					bWriteToErrorLog("sTempDir2:'" + sTempDir + "'");

				//File extension 
				string sFileExt = "." + sAttachmentType.ToLower();

				// Without a caller name, the file is the report name, a hyphen and the last eight
				// tick digits, with the extension from the lower-cased attachment type. For type
				// "PDF" that gives "INV-" plus eight digits plus ".pdf".
				if (sFileName.Trim().CompareTo(string.Empty) == 0)
				{
					sTempFileName = sReportName + "-" + (DateTime.Now.Ticks.ToString().Substring(DateTime.Now.Ticks.ToString().Length - 8));
				}

				// From here relative paths resolve under the assembly folder, including a folder
				// value starting with "." on the next line; the change lasts for the rest of the
				// process.
				Environment.CurrentDirectory = sStartupPath;

				if (sTempDir.StartsWith(".")) sTempDir = System.IO.Path.GetFullPath(sTempDir);

				if (bDebugMode)
				{
					bWriteToErrorLog("sTempDir:'" + sTempDir + "'");
					bWriteToErrorLog("sTempFileName'" + sTempFileName + "'");
					bWriteToErrorLog("sExtension:'" + sFileExt + "'");
				}

				if (sFileName.Trim().CompareTo(string.Empty) == 0)
				{
					sFileName = Path.Combine(sTempDir, sTempFileName + sFileExt);
				}
				else
				{
					// A caller name is joined to the output folder; Path.Combine returns the
					// caller name alone when it is already a rooted path.
					sFileName = Path.Combine(sTempDir, sFileName);
				}

				//Check that report file output location set up and accessible
				if (!System.IO.Directory.Exists(sTempDir))
				{
					try
					{
						// A missing folder is created; if that fails, the method returns false
						// before exporting anything.
						System.IO.Directory.CreateDirectory(sTempDir.TrimEnd());
						if (!System.IO.Directory.Exists(sTempDir.TrimEnd()))
						{
							bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "Export error exporting file for email:\t Can not access Report Output Folder - IO error '" + sTempDir.TrimEnd() + "'");
							return false;
						}
					}
					catch (Exception e)
					{
						bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "Export error exporting file for email:\t Can not access Report Output Folder - IO error '" + sTempDir.TrimEnd() + "'");
						bWriteToErrorLog(e.StackTrace);

						return false;
					}
				}

				// Upper-cased for the switch. An empty or unlisted type falls to the default
				// branch and exports PDF under the extension built above.
				sAttachmentType = sAttachmentType.ToUpper();

				try
				{
					frReport.Prepare();
				}
				catch (Exception e)
				{
					bWriteToErrorLog("Error preparing report for email in Fast Reports: " + e.Message.ToString());
					if (bDebugMode)
					{
						bWriteToErrorLog(e.StackTrace);
					}
					return false;
				}

				try
				{
					// XLS uses the XML export and DOC the RTF export, so those files hold that
					// format under the requested extension.
					switch (sAttachmentType)
					{
						case "XML":
							if (bDebugMode)
								bWriteToErrorLog("Before Export XML");
							FastReport.Export.Xml.XMLExport xmlExport = new FastReport.Export.Xml.XMLExport();
							EmailExportInstance.Export = xmlExport;
							frReport.Export(xmlExport, sFileName);
							break;

						case "GIF":
							if (bDebugMode)
								bWriteToErrorLog("Before Export GIF");
							FastReport.Export.Image.ImageExport imageExportGif = new FastReport.Export.Image.ImageExport();
							imageExportGif.ImageFormat = FastReport.Export.Image.ImageExportFormat.Gif;
							EmailExportInstance.Export = imageExportGif;
							frReport.Export(imageExportGif, sFileName);
							break;

						case "HTM":
							if (bDebugMode)
								bWriteToErrorLog("Before Export HTM");
							FastReport.Export.Html.HTMLExport HtmlExport = new FastReport.Export.Html.HTMLExport();
							EmailExportInstance.Export = HtmlExport;
							frReport.Export(HtmlExport, sFileName);
							break;

						case "JPG":
							if (bDebugMode)
								bWriteToErrorLog("Before Export JPG");
							FastReport.Export.Image.ImageExport imgageExportJpg = new FastReport.Export.Image.ImageExport();
							imgageExportJpg.ImageFormat = FastReport.Export.Image.ImageExportFormat.Jpeg;
							EmailExportInstance.Export = imgageExportJpg;
							frReport.Export(imgageExportJpg, sFileName);
							break;

						case "XLS":
							if (bDebugMode)
								bWriteToErrorLog("Before Export XLS");
							FastReport.Export.Xml.XMLExport oxmlExport = new FastReport.Export.Xml.XMLExport();
							EmailExportInstance.Export = oxmlExport;
							frReport.Export(oxmlExport, sFileName);
							break;

						case "XLSX":
							if (bDebugMode)
								bWriteToErrorLog("Before Export XLSX");
							FastReport.Export.OoXML.Excel2007Export Excel2007 = new FastReport.Export.OoXML.Excel2007Export();
							EmailExportInstance.Export = Excel2007;
							frReport.Export(Excel2007, sFileName);
							break;

						case "PPTX":
							if (bDebugMode)
								bWriteToErrorLog("Before Export PPTX");
							FastReport.Export.OoXML.PowerPoint2007Export powerpoint2007 = new FastReport.Export.OoXML.PowerPoint2007Export();
							EmailExportInstance.Export = powerpoint2007;
							frReport.Export(powerpoint2007, sFileName);
							break;

						case "DOC":
							if (bDebugMode)
								bWriteToErrorLog("Before Export DOC");
							FastReport.Export.RichText.RTFExport RichTextExport = new FastReport.Export.RichText.RTFExport();
							EmailExportInstance.Export = RichTextExport;
							frReport.Export(RichTextExport, sFileName);
							break;

						case "DOCX":
							if (bDebugMode)
								bWriteToErrorLog("Before Export DOCX");
							FastReport.Export.OoXML.Word2007Export word2007 = new FastReport.Export.OoXML.Word2007Export();
							EmailExportInstance.Export = word2007;
							frReport.Export(word2007, sFileName);
							break;

						case "PDF":
							if (bDebugMode)
								bWriteToErrorLog("Before Export PDF");

							// Lets pending Windows messages run before the PDF export.
							System.Windows.Forms.Application.DoEvents();

							FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();
							EmailExportInstance.Export = pdfExport;
							frReport.Export(pdfExport, sFileName);
							if (bDebugMode)
								bWriteToErrorLog("After frReport.export()");
							break;

						case "PNG":
							if (bDebugMode)
								bWriteToErrorLog("Before Export PNG");
							FastReport.Export.Image.ImageExport imageExport = new FastReport.Export.Image.ImageExport();
							imageExport.ImageFormat = FastReport.Export.Image.ImageExportFormat.Png;
							EmailExportInstance.Export = imageExport;
							frReport.Export(imageExport, sFileName);
							// For this type and the other cases that follow, including the
							// default, MAPI sends straight through FastReport's MAPI call. The
							// file is attached and the address is used as both To and CC.
							if (sMAPI == "Y")
							{
								EmailExportInstance.Account.UseMAPI = true;

								IntPtr MAPISessionHandle = IntPtr.Zero;

								Rp[0] = sFileName;
								To[0] = sEmailAddress;
								CC[0] = sEmailAddress;
								FastReport.Export.Email.MAPI.SendMail(MAPISessionHandle, Rp, sSubject, sBody, To, CC);
							}
							break;

						case "RTF":
							if (bDebugMode)
								bWriteToErrorLog("Before Export RTF");
							FastReport.Export.RichText.RTFExport RichTextFormat = new FastReport.Export.RichText.RTFExport();
							EmailExportInstance.Export = RichTextFormat;
							frReport.Export(RichTextFormat, sFileName);
							if (sMAPI == "Y")
							{
								EmailExportInstance.Account.UseMAPI = true;

								IntPtr MAPISessionHandle = IntPtr.Zero;

								Rp[0] = sFileName;
								To[0] = sEmailAddress;
								CC[0] = sEmailAddress;
								FastReport.Export.Email.MAPI.SendMail(MAPISessionHandle, Rp, sSubject, sBody, To, CC);
							}
							break;

						case "TIF":
							if (bDebugMode)
								bWriteToErrorLog("Before Export TIF");
							FastReport.Export.Image.ImageExport imageExportTif = new FastReport.Export.Image.ImageExport();
							imageExportTif.ImageFormat = FastReport.Export.Image.ImageExportFormat.Tiff;
							EmailExportInstance.Export = imageExportTif;
							frReport.Export(imageExportTif, sFileName);
							if (sMAPI == "Y")
							{
								EmailExportInstance.Account.UseMAPI = true;

								IntPtr MAPISessionHandle = IntPtr.Zero;

								Rp[0] = sFileName;
								To[0] = sEmailAddress;
								CC[0] = sEmailAddress;
								FastReport.Export.Email.MAPI.SendMail(MAPISessionHandle, Rp, sSubject, sBody, To, CC);
							}
							break;

						case "TXT":
							if (bDebugMode)
								bWriteToErrorLog("Before Export TXT");
							FastReport.Export.Text.TextExport textExport = new FastReport.Export.Text.TextExport();
							EmailExportInstance.Export = textExport;
							frReport.Export(textExport, sFileName);
							if (sMAPI == "Y")
							{
								EmailExportInstance.Account.UseMAPI = true;

								IntPtr MAPISessionHandle = IntPtr.Zero;

								Rp[0] = sFileName;
								To[0] = sEmailAddress;
								CC[0] = sEmailAddress;
								FastReport.Export.Email.MAPI.SendMail(MAPISessionHandle, Rp, sSubject, sBody, To, CC);
							}
							break;

						case "CSV":
							if (bDebugMode)
								bWriteToErrorLog("Before Export CSV");
							FastReport.Export.Csv.CSVExport CsvExport = new FastReport.Export.Csv.CSVExport();
							EmailExportInstance.Export = CsvExport;
							frReport.Export(CsvExport, sFileName);
							if (sMAPI == "Y")
							{
								EmailExportInstance.Account.UseMAPI = true;

								IntPtr MAPISessionHandle = IntPtr.Zero;

								Rp[0] = sFileName;
								To[0] = sEmailAddress;
								CC[0] = sEmailAddress;
								FastReport.Export.Email.MAPI.SendMail(MAPISessionHandle, Rp, sSubject, sBody, To, CC);
							}
							break;

						case "BMP":
							if (bDebugMode)
								bWriteToErrorLog("Before Export BMP");
						 FastReport.Export.Image.ImageExport imageExportBmp = new FastReport.Export.Image.ImageExport();
							imageExportBmp.ImageFormat = FastReport.Export.Image.ImageExportFormat.Bmp;
							EmailExportInstance.Export = imageExportBmp;
							frReport.Export(imageExportBmp, sFileName);

							if (sMAPI == "Y")
							{
								EmailExportInstance.Account.UseMAPI = true;

								IntPtr MAPISessionHandle = IntPtr.Zero;

								Rp[0] = sFileName;
								To[0] = sEmailAddress;
								CC[0] = sEmailAddress;
								FastReport.Export.Email.MAPI.SendMail(MAPISessionHandle, Rp, sSubject, sBody, To, CC);
							}
							break;

						case "WMF":
							if (bDebugMode)
								bWriteToErrorLog("Before Export WMF");
						 FastReport.Export.Image.ImageExport imageExportWmf = new FastReport.Export.Image.ImageExport();
							imageExportWmf.ImageFormat = FastReport.Export.Image.ImageExportFormat.Metafile;
							EmailExportInstance.Export = imageExportWmf;
							frReport.Export(imageExportWmf, sFileName);

							if (sMAPI == "Y")
							{
								EmailExportInstance.Account.UseMAPI = true;

								IntPtr MAPISessionHandle = IntPtr.Zero;

								Rp[0] = sFileName;
								To[0] = sEmailAddress;
								CC[0] = sEmailAddress;
								FastReport.Export.Email.MAPI.SendMail(MAPISessionHandle, Rp, sSubject, sBody, To, CC);
							}
							break;

						default:
							if (bDebugMode)
								bWriteToErrorLog("Before Export Default: PDF");

							System.Windows.Forms.Application.DoEvents();

							FastReport.Export.Pdf.PDFExport pdfExport2 = new FastReport.Export.Pdf.PDFExport(); ;
							EmailExportInstance.Export = pdfExport2;
							frReport.Export(pdfExport2, sFileName);
							if (sMAPI == "Y")
							{
								EmailExportInstance.Account.UseMAPI = true;

								IntPtr MAPISessionHandle = IntPtr.Zero;

								Rp[0] = sFileName;
								To[0] = sEmailAddress;
								CC[0] = sEmailAddress;
								FastReport.Export.Email.MAPI.SendMail(MAPISessionHandle, Rp, sSubject, sBody, To, CC);
							}
							else
							{
								FastReport.Export.Pdf.PDFExport pdfNotUsingMAPI = new FastReport.Export.Pdf.PDFExport();
								frReport.Export(pdfNotUsingMAPI, sFileName);
							}
							break;
					}
				}
				catch (Exception e)
				{
					bWriteToErrorLog("Error exporting report for Email in Fast Reports: " + e.Message.ToString());
					if (bDebugMode)
					{
						bWriteToErrorLog(e.StackTrace);
					}
					return false;
				}

				//Email the file
				if (sMAPI == "Y" && "|XML|GIF|HTM|JPG|XLS|XLSX|PPTX|DOC|DOCX|PDF|".Contains("|" + sAttachmentType + "|"))
				{
					string sEmailTemp;

					DataTable dtInput = new DataTable();

					dtInput.ReadXmlSchema("xmlMAPI.xsd");
					DataRow newrow = dtInput.NewRow();

					newrow["RecipientName"] = sEmailAddress;
					newrow["RecipientEmailAddress"] = sEmailAddress;
					newrow["Sender"] = sSender;
					newrow["SenderEmailAddress"] = sSender;
					newrow["Attachment"] = sFileName;
					newrow["Subject"] = sSubject;
					newrow["Body"] = sBody;
					newrow["Flag"] = "8";

					dtInput.Rows.Add(newrow);

					// The temp XML name is the user plus the year, month, day, hour, minute,
					// second and millisecond with no padding, placed in the output folder. It is
					// deleted after ETSN.EXE exits, and that exit is awaited without a time limit.
					sEmailTemp = _NexusUser.TrimEnd()
					+ DateTime.Today.Year.ToString()
					+ DateTime.Today.Month.ToString()
					+ DateTime.Today.Day.ToString()
					+ DateTime.Now.Hour.ToString()
					+ DateTime.Now.Minute.ToString()
					+ DateTime.Now.Second.ToString()
					+ DateTime.Now.Millisecond.ToString()
					+ ".xml";

					sEmailTemp = Path.Combine(sTempDir, sEmailTemp);

					dtInput.WriteXml(sEmailTemp);

					Process p = new Process();

					p.StartInfo.WorkingDirectory = ".\\";
					p.StartInfo.Arguments = "/xmlfile=" + "\"" + sEmailTemp + "\"";
					p.StartInfo.FileName = "ETSN.EXE";
					p.Start();
					p.WaitForExit();

					File.Delete(sEmailTemp);
				}

				// SMTP branch: every non-blank address in the ';'-separated recipient text becomes
				// a To recipient, and the CC list stays empty.
				if (sMAPI != "Y")
				{
					clsETSMTPFR.clsETSMTPFR ETSMTPFR = new clsETSMTPFR.clsETSMTPFR();

					ETSMTPFR.NexusUser = _NexusUser;

					foreach (string sTo in sEmailAddress.Split(';'))
					{
						if (!sTo.TrimEnd().Equals(string.Empty))
						{
							ToRecipientList.Add(sTo.TrimEnd());
							if (bDebugMode)
							{
								bWriteToErrorLog("Email Address: '" + sTo.TrimEnd() + "'");
							}
						}
					}

					string[] sSenderArr = sSender.Split(';');
					// With BCCSelf "Y" every sender address gets a blind copy; the first sender
					// address is the one the message is sent from.
					if (sBCCSelf.TrimEnd().Equals("Y"))
					{
						foreach (string sBccRecipient in sSenderArr)
						{
							if (!sBccRecipient.TrimEnd().Equals(string.Empty))
							{
								BCCRecipientList.Add(sBccRecipient.TrimEnd());
								if (bDebugMode)
								{
									bWriteToErrorLog("BCC Email Address: '" + sBccRecipient.TrimEnd() + "'");
								}
							}
						}
					}

					//Using individual Windows logon Authentication with Office 365
					if (_UseIndividualAUthentication)
					{
						sUser = _Office365UserNAME.TrimEnd();
						sPassword = _Office365Pwd.TrimEnd();
					}

					AttachmentList.Add(sFileName);

					// The file just exported is the only attachment, and the port is the one
					// parsed from the server value.
					eMessages = ETSMTPFR.SendMail(sServer, sUser, sPassword, sSenderArr[0].TrimEnd(), sSubject, sBody, false, SMTPPort, ToRecipientList, CCRecipientList, BCCRecipientList, AttachmentList);

					ETSMTPFR = null;

					// Any returned message means the send failed; each one is logged and the
					// method returns false.
					if (eMessages.Count > 0)
					{
						sTempOutput = string.Empty;

						foreach (string s in eMessages)
						{
							bWriteToErrorLog("Error Emailing: " + s);
						}

						return false;
					}
				}
			}
			catch (Exception e)
			{
				bWriteToErrorLog("Export error exporting file for email " + e.Message.ToString());
				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
				return false;
			}

			return true;
		}

		/// <summary>
		/// Writes the report to the given file in the format named by sFileType, after moving it
		/// into the user sub-folder when configured. Returns false for an empty name, a folder that
		/// cannot be made, or a failed prepare or export. An unlisted type exports nothing and
		/// still returns true.
		/// </summary>
		private bool doFileOutput(FastReport.Report frReport, string sFileName, string sFileType)
		{
			//Write xml file to location
			try
			{
				// An empty name cannot be written, so file output needs a file name from the
				// caller or the FileName parameter.
				if (sFileName == "")
				{
					bWriteToErrorLog("Not a valid file name:output type = file");
					return false;
				}

				string sOutput = string.Empty;

				//======Append user sub-folder
				try
				{
					if (bDebugMode)
						bWriteToErrorLog("doFileOutput _UseSubFolder.TrimEnd(): " + _UseSubFolder.TrimEnd());

					if (bDebugMode)
						bWriteToErrorLog("doFileOutput _JobStreaming: " + _JobStreaming.ToString());

					if (_UseSubFolder.TrimEnd().Equals("Y"))
					{
						// The sub-folder is used when job streaming is off, or when the
						// SAVE$IN$USR$FLDR sysvar read by the main routine is "Y". For example,
						// "C:\Out\rep.pdf" for user "USER1" becomes "C:\Out\USER1\rep.pdf".
						if (!_JobStreaming || _SaveInUsrFldr.TrimEnd().Equals("Y"))
						{
							string sFileNameWithSubFolder = sFileName;

							//add user directory
							string sSubFolder = _NexusUser.TrimEnd();
							if (!sSubFolder.Equals(string.Empty))
							{
								// With no backslash in the name LastIndexOf gives -1, the
								// Substring call throws, and the catch below returns false.
								int iSlashPos = sFileName.LastIndexOf("\\");
								string sFileNameNoPath = sFileName.Substring(iSlashPos + 1, sFileName.TrimEnd().Length - 1 - iSlashPos);
								string sFileNamePath = sFileName.Substring(0, iSlashPos);
								sFileNamePath = Path.Combine(sFileNamePath, sSubFolder);

								sFileNameWithSubFolder = Path.Combine(sFileNamePath, sFileNameNoPath);

								//Now we need to make sure the sub-folder exists
								if (!System.IO.Directory.Exists(sFileNamePath))
								{
									try
									{
										System.IO.Directory.CreateDirectory(sFileNamePath.TrimEnd());

										if (!System.IO.Directory.Exists(sFileNamePath.TrimEnd()))
										{
											bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.sOutputXMLFile" + "\t" + " Can not create SubFolder - IO error '" + sFileNamePath.TrimEnd() + "'");
											// Unlike AppendFileOutputSubFolder, a folder that
											// cannot be created stops the output with false.
											return false;
										}
									}
									catch (Exception e)
									{
										bWriteToErrorLog(DateTime.Now.ToShortDateString() + "\t" + "ETFReportHandler.sOutputXMLFile" + "\t" + " Can not create SubFolder '" + sFileNamePath.TrimEnd() + "'" + e.Message);
										if (bDebugMode)
										{
											bWriteToErrorLog(e.StackTrace);
										}
										return false;
									}
								}
							}
							sFileName = sFileNameWithSubFolder;
						}
					}
				}
				catch (Exception ex)
				{
					bWriteToErrorLog("File Export, Error creating subfolder for user '" + sUserName + "'" + Environment.NewLine + ex.Message.ToString());
					if (bDebugMode)
					{
						bWriteToErrorLog(ex.StackTrace);
					}
					return false;
				}
				//==============================

				sFileType = sFileType.ToUpper().TrimEnd();

				//*XLRAW (not actually supported by the major reporting engines) - saving the raw data to XLS
				if (sFileType != "XLRAW")
				{
					try
					{
						// XLRAW skips FastReport's prepare because it writes the DataSet, not the
						// rendered report.
						frReport.Prepare();
					}
					catch (Exception e)
					{
						bWriteToErrorLog("Error preparing report for File in Fast Reports: " + e.Message.ToString());
						if (bDebugMode)
						{
							bWriteToErrorLog(e.StackTrace);
						}
						return false;
					}
				}

				try
				{
					switch (sFileType)
					{
						case "XML":
							FastReport.Export.Xml.XMLExport xmlExport = new FastReport.Export.Xml.XMLExport();
							frReport.Export(xmlExport, sFileName);
							break;

						case "GIF":
							FastReport.Export.Image.ImageExport imageExportGif = new FastReport.Export.Image.ImageExport();
							imageExportGif.ImageFormat = FastReport.Export.Image.ImageExportFormat.Gif;
							frReport.Export(imageExportGif, sFileName);
							break;

						case "HTM":
							FastReport.Export.Html.HTMLExport htmlExport = new FastReport.Export.Html.HTMLExport();
							frReport.Export(htmlExport, sFileName);
							break;

						case "JPG":
							FastReport.Export.Image.ImageExport imageExportJpg = new FastReport.Export.Image.ImageExport();
							imageExportJpg.ImageFormat = FastReport.Export.Image.ImageExportFormat.Jpeg;
							frReport.Export(imageExportJpg, sFileName);
							break;

						case "XLS":
							// As in the email path, XLS writes FastReport's XML export and DOC the
							// RTF export.
							FastReport.Export.Xml.XMLExport oxmlXlsExport = new FastReport.Export.Xml.XMLExport();
							frReport.Export(oxmlXlsExport, sFileName);
							break;

						case "XLSX":
							FastReport.Export.OoXML.Excel2007Export Excel2007 = new FastReport.Export.OoXML.Excel2007Export();
							frReport.Export(Excel2007, sFileName);
							break;

						case "PPTX":
							FastReport.Export.OoXML.PowerPoint2007Export PowerPoint2007 = new FastReport.Export.OoXML.PowerPoint2007Export();
							frReport.Export(PowerPoint2007, sFileName);
							break;

						case "DOC":
							FastReport.Export.RichText.RTFExport docExport = new FastReport.Export.RichText.RTFExport();
							frReport.Export(docExport, sFileName);
							break;

						case "DOCX":
							FastReport.Export.OoXML.Word2007Export Word2007 = new FastReport.Export.OoXML.Word2007Export();
							frReport.Export(Word2007, sFileName);
							break;

						case "PDF":
							FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();
							frReport.Export(pdfExport, sFileName);
							break;

						case "PNG":
							FastReport.Export.Image.ImageExport imageExportPng = new FastReport.Export.Image.ImageExport();
							imageExportPng.ImageFormat = FastReport.Export.Image.ImageExportFormat.Png;
							frReport.Export(imageExportPng, sFileName);
							break;

						case "RTF":
							FastReport.Export.RichText.RTFExport rtfExport = new FastReport.Export.RichText.RTFExport();
							frReport.Export(rtfExport, sFileName);
							break;

						case "TIF":
							FastReport.Export.Image.ImageExport imageExportTif = new FastReport.Export.Image.ImageExport();
							imageExportTif.ImageFormat = FastReport.Export.Image.ImageExportFormat.Tiff;
							frReport.Export(imageExportTif, sFileName);
							break;

						case "TXT":
							FastReport.Export.Text.TextExport txtExport = new FastReport.Export.Text.TextExport();
							// Text output is written without page breaks between pages.
							txtExport.PageBreaks = false;
							frReport.Export(txtExport, sFileName);
							break;

						case "BMP":
							FastReport.Export.Image.ImageExport imageExportBmp = new FastReport.Export.Image.ImageExport();
							imageExportBmp.ImageFormat = FastReport.Export.Image.ImageExportFormat.Bmp;
							frReport.Export(imageExportBmp, sFileName);
							break;

						case "WMF":
							FastReport.Export.Image.ImageExport imageExportWmf = new FastReport.Export.Image.ImageExport();
							imageExportWmf.ImageFormat = FastReport.Export.Image.ImageExportFormat.Metafile;
							frReport.Export(imageExportWmf, sFileName);
							break;

						case "CSV":
							FastReport.Export.Csv.CSVExport Csv = new FastReport.Export.Csv.CSVExport();
							frReport.Export(Csv, sFileName);
							break;

						case "XLRAW":
							//This renders the actual raw XLS data by passing the dataset to the Excel export library

							sFileName = sFileName.Replace(".xlraw".ToUpper(), ".xlsx".ToUpper());
							// Only the all-lower or all-upper extension is swapped, so "rep.xlraw"
							// becomes "rep.xlsx" while "rep.XLRaw" keeps its name.
							sFileName = sFileName.Replace(".xlraw", ".xlsx");

							try
							{
								// The whole DataSet is passed to the Excel library; its error is
								// handled here so the log names XLRAW.
								CreateExcelFile.CreateExcelDocument(dsFastReport, sFileName);
							}
							catch (Exception e)
							{
								bWriteToErrorLog("Error creating Excel (XLRAW) document: " + e.Message.ToString());
								if (bDebugMode)
								{
									bWriteToErrorLog(e.StackTrace);
								}
								return false;
							}
							break;
					}
				}
				catch (Exception e)
				{
					// The message names the file type, so a failed format can be picked out in the
					// log.
					bWriteToErrorLog("Error exporting report to file (" + sFileType + ") in Fast Reports: " + e.Message.ToString());
					if (bDebugMode)
					{
						bWriteToErrorLog(e.StackTrace);
					}
					return false;
				}
			}
			catch (Exception e)
			{
				bWriteToErrorLog("File Export error " + e.Message.ToString());
				if (bDebugMode)
				{
					bWriteToErrorLog(e.StackTrace);
				}
				return false;
			}

			return true;
		}

		#endregion migratedFRexportcode

		/// <summary>
		/// Signature of ViewReport: the handler receives the loaded, data-bound report to display.
		/// </summary>
		public delegate void showFormOnAnotherThread(FastReport.Report FastReport);
	}
}
