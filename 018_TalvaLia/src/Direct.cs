/*
 * Runs a direct transfer as three stages in a fixed order: a request import, a release, then a
 * receive, all fed the same dated copy of the caller's DataSet. Initialise must succeed first. It
 * stores the paths and template name on the shared _data object and sets the flag that
 * ValidateData checks. Import calls ValidateData, then each stage. After the request and release
 * stages it stops early unless the returned DataSet has SAWATHEA rows. Failures are written to
 * _data as coded error rows and handed back as a DataTable or DataSet instead of being thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using ETFReportHandler;

namespace TalvaLia
{
    public class Direct
    {
        /// <summary>
        /// Shared by every method: holds the paths, the template name, the transfer type read from
        /// OPTIONS and the accumulated errors that GetReturnDT and GetReturnDS hand back.
        /// </summary>
        ETDataLayer _data = new ETDataLayer(Transfer_Type.Direct);

        /// <summary>
        /// These stage objects live as long as this instance and are reused by each Import call.
        /// </summary>
        Request request = new Request();
        Release release = new Release();
        Receive receive = new Receive();
        /// <summary>
        /// Set only when an Initialise call passes every check. ValidateData and Import refuse with
        /// C700 until then.
        /// </summary>
        bool bDirectInitialised;
        /// <summary>
        /// Overwritten by each successful Initialise and forwarded to release.Initialise inside
        /// Import.
        /// </summary>
        bool bPrintReleaseReport = true;

        //-------------------------------------------------------- 
        public string Initialise()
        {
            // The executable's folder serves as the production XML, schema and template folder,
            // with no template name and printing on.
            string sDirectoryPath = Path.GetDirectoryName(Application.ExecutablePath);
            return Initialise(sDirectoryPath, sDirectoryPath, sDirectoryPath, string.Empty, true);
        } // Initialise()

        //-------------------------------------------------------- 
        public string Initialise(string sTemplate)
        {
            string sDirectoryPath = Path.GetDirectoryName(Application.ExecutablePath);
            return Initialise(sDirectoryPath, sDirectoryPath, sDirectoryPath, sTemplate, true);
        } // Initialise()

        //-------------------------------------------------------- 
        public string Initialise(string sPathToProductionXML, string sPathToXMLSchema, string sPathToTemplate)
        {
            return Initialise(sPathToProductionXML, sPathToXMLSchema, sPathToTemplate, string.Empty, true);
        } // Initialise()

        //--------------------------------------------------------
        public string Initialise(string sPathToProductionXML, string sPathToXMLSchema, string sPathToTemplate, string sTemplate)
        {
            return Initialise(sPathToProductionXML, sPathToXMLSchema, sPathToTemplate, sTemplate, true);
        } // Initialise()

        //-------------------------------------------------------- 
        public string Initialise(string sPathToProductionXML, string sPathToXMLSchema, string sPathToTemplate, 
                                 string sTemplate, bool bPrintReport)
        {
            // The paths are stored before any check, so a failed call still leaves them set, while
            // the initialised flag keeps its old value.
            _data.NEXUS_PATH = sPathToProductionXML;
            _data.SCHEMA_PATH = sPathToXMLSchema;
            _data.TEMPLATE_PATH = sPathToTemplate;
            _data.TEMPLATE_PASSED = sTemplate;

            DataSet dsTransferProformaRequestSchema = new DataSet();
            dsTransferProformaRequestSchema.Clear();

            // The schema is loaded into a throwaway DataSet only to confirm it yields tables. The
            // fixed file name is appended to SCHEMA_PATH with a backslash.
            dsTransferProformaRequestSchema.ReadXmlSchema(_data.SCHEMA_PATH + "\\SAWARREL.xsd");

            if (dsTransferProformaRequestSchema.Tables.Count <= 0)
            {
                return "Error loading Schema File (SAWARREL.xsd)";
            }

            // Check the Template file exists
            if (!StringEx.IsBlank(_data.TEMPLATE_PASSED))
            {
                if (!File.Exists(Path.Combine(_data.TEMPLATE_PATH, _data.TEMPLATE_PASSED)))
                {
                    return "Error: Specified Release Report Template does not exist in the specified Template Folder"; 
                }
            }

            // Callers, including Import's release step, treat the exact string "OK" as success.
            // Any other return is an error message.
            bDirectInitialised = true;
            bPrintReleaseReport = bPrintReport;
            return "OK";
        } // Initialise()

        //-------------------------------------------------------- 
        public DataTable ValidateData(DataSet dsImport)
        {
            try
            {
                // Check Initialise has been called
                if (!bDirectInitialised)
                {
                    _data.WriteError("C700 Initialise method has not been called");
                    return _data.GetReturnDT();
                }

                // Exit if the OPTIONS table is blank
                if (dsImport.Tables["OPTIONS"].Rows.Count < 1)
                {
                    _data.WriteError("E100 No records in Import Options", "OPTIONS");
                    return _data.GetReturnDT();
                }

                // Determine whether or not this is a Direct Transfer based on the TRANSFER_TYPE in OPTIONS
                DataRow drOptions = dsImport.Tables["OPTIONS"].Rows[0];
                _data.READ_TRANSFER_TYPE = drOptions.GetString("TRANSFER_TYPE");
                if (_data.READ_TRANSFER_TYPE.CompareTo(Transfer_Type.Direct) != 0)
                {
                    _data.WriteError("E101 This Import is not an Direct", "OPTIONS");
                    return _data.GetReturnDT();
                }

                // Copy the original ImportDataSet
                DataSet dsCopy = dsImport.Copy();
                // Validate the data
                _data.dtErrors = request.ValidateData(dsCopy, _data.NEXUS_PATH, false, true); // NO CHECK ON EXISTANCE
            }
            catch (Exception ex)
            {
                // Exceptions are recorded as two error rows, message then stack trace, and
                // returned through GetReturnDT rather than rethrown.
                _data.WriteError("M900 Direct.ValidateData: Exception - " + ex.Message.ToString());
                _data.WriteError("M901 Stack Trace: " + ex.StackTrace);
            }
            // Return either errors or data (depending on whether or not we have errors)
            return _data.GetReturnDT();
        } // ValidateData()

        //-------------------------------------------------------- 
        public byte[] Import(DataSet dsImport, ref DataSet dsReturn)
        {
            // Any row in the returned table stops the import. The caller then gets the error set
            // in dsReturn and a null byte array.
            _data.dtErrors = ValidateData(dsImport);
            if (_data.dtErrors.Rows.Count > 0)
            {
                dsReturn = _data.GetReturnDS().Copy();
                return null;
            }

            byte[] bArray = null;

            try
            {
                // Copy the original ImportDataSet
                DataSet dsCopy = dsImport.Copy();
                // Update the sent and reception dates to today's date
                if (dsCopy.Tables["OPTIONS"].Rows.Count > 0)
                {
                    // Both dates become today with the time part dropped. AcceptChanges then marks
                    // the row unchanged before the stages read it.
                    dsCopy.Tables["OPTIONS"].Rows[0]["DATE_SENT"] = DateTime.Now.Date;
                    dsCopy.Tables["OPTIONS"].Rows[0]["DATE_RECEIVED"] = DateTime.Now.Date;
                    dsCopy.Tables["OPTIONS"].Rows[0].AcceptChanges();
                }

                // Import the proforma
                DataSet dsRequestImport = request.Import(dsCopy, _data.NEXUS_PATH, true);
                dsReturn = dsRequestImport.Copy();

                // A missing or empty SAWATHEA table ends the import with a null result. dsReturn
                // keeps the request output and no error is written.
                if (dsReturn.Tables.Contains("SAWATHEA") == true)
                {
                    if (dsReturn.Tables["SAWATHEA"].Rows.Count <= 0)
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                //------------------------------------------------------------------------
                // Re-Initialise the Release control, in case the directories have been set
                // prior to calling 
                // Release.Initialise

                string sInitialiseReply;
                // Release.Initialise
                sInitialiseReply = release.Initialise(_data.NEXUS_PATH, _data.SCHEMA_PATH, _data.TEMPLATE_PATH, _data.TEMPLATE_PASSED, bPrintReleaseReport);
                if (!sInitialiseReply.Equals("OK"))
                {
                    _data.WriteError("C701 - Release.Initialise call failed: " + sInitialiseReply);
                    dsReturn = _data.GetReturnDS().Copy();
                    return null;
                }


                // Release the transfer
                bArray = release.Import(dsCopy, ref dsReturn, true);
                // The same SAWATHEA check is repeated on the release output. Failing it returns
                // null, dropping any bytes release produced.
                if (dsReturn.Tables.Contains("SAWATHEA") == true)
                {
                    if (dsReturn.Tables["SAWATHEA"].Rows.Count <= 0)
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                // Receive the transfer
                dsRequestImport = receive.Import(dsCopy, _data.NEXUS_PATH, true);
                dsReturn = dsRequestImport.Copy();
            }
            catch (Exception ex)
            {
                // If the exception comes after the release stage, bArray is already set, so those
                // bytes are returned alongside the error DataSet.
                _data.WriteError("M902 Direct.Import: Exception - " + ex.Message.ToString());
                _data.WriteError("M903 Stack Trace: " + ex.StackTrace);
                dsReturn = _data.GetReturnDS().Copy();
            }
            // Return the results
            return bArray;
        } // Import()
    } // Class Direct
} // Namespace ET Transfers
