/*
 * Provides one shared data-access layer that sends every table operation either to a SQL back end
 * through DordaRia or to the Powerflex file library, depending on the static useSql flag.
 * GetNexusLocation reads production.xml to find the data directory, creating the file if it is
 * missing, and then lets GetPfxIni set useSql from pfx.ini. BuildDataDictionary fills the shared
 * DsDataDictionary and FieldList: the number stored under a table name, divided by
 * Powerflex.MAXFIELD, gives the file number, and each table_COLUMN entry gives a field number.
 * Open, read, scan, save, delete and lock methods all work through these statics. Most of them
 * resolve the location or build the dictionary on demand when SNexusLocation is empty or an entry
 * is missing. On top of this sit document-number counters in sysnums and sysbrnch, logon
 * bookkeeping in ProgramStart and ProgramEnd, a period check, and date-string helpers.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace LanveTor
{
	public class Utils
	{
		#region Variables and constants
		public static DateTime tempDate;
		
		public static DataRow drLogonRow;
		public static DateTime baseDate= Convert.ToDateTime("1900-01-01 00:00:00.0000");
		/// <summary>
		/// Lower bound for dates put into SQL lookups by the comma-list ReadRecord overload; a date
		/// earlier than this is sent as DBNull instead of its value.
		/// </summary>
		public static DateTime sqlMinDate = Convert.ToDateTime("1753/01/01");
		/// <summary>
		/// ASCII decoder used on some of the Powerflex field buffers; other methods call
		/// Encoding.ASCII directly, which gives the same result.
		/// </summary>
		public static Encoding enc = Encoding.ASCII;
		/// <summary>
		/// Module security levels are static and start at 0; the instance properties UTSECLEVEL
		/// through PRSECLEVEL only read them back, so every Utils instance reports the same values.
		/// </summary>
		public static int iUTSECLEVEL = 0;
		public static int iSASECLEVEL = 0;
		public static int iFASECLEVEL = 0;
		public static int iGLSECLEVEL = 0;
		public static int iSOSECLEVEL = 0;
		public static int iPCSECLEVEL = 0;
		public static int iCBSECLEVEL = 0;
		public static int iPOSECLEVEL = 0;
		public static int iNRSECLEVEL = 0;
		public static int iARSECLEVEL = 0;
		public static int iJCSECLEVEL = 0;
		public static int iSMSECLEVEL = 0;
		public static int iAPSECLEVEL = 0;
		public static int iPRSECLEVEL = 0;
		
		/// <summary>
		/// Report-builder paths that GetRbuilderPreferences reloads from rbuilder.ini each time one
		/// of the Rb properties is read.
		/// </summary>
		private static string sXMLSpool=string.Empty;
		private static string sXMLTemplates=string.Empty;
		private static string sReportTemplates=string.Empty;
		private static string sFileoutputLocn=string.Empty;

		/// <summary>
		/// Per-instance install flags. GetModules copies them from the matching *_INSTALL columns
		/// of the first syscont row, and a null column becomes an empty string.
		/// </summary>
		private string sGL_Installed=string.Empty;
		private string sCB_Installed=string.Empty;
		private string sDR_Installed=string.Empty;
		private string sCR_Installed=string.Empty;
		private string sSA_Installed=string.Empty;
		private string sSO_Installed=string.Empty;
		private string sPO_Installed=string.Empty;
		private string sJC_Installed=string.Empty;
		private string sPR_Installed=string.Empty;
		private string sFA_Installed=string.Empty;
		private string sCD_Installed=string.Empty;
		private string sPC_Installed=string.Empty;
		private string sNR_Installed=string.Empty;
		private string sBT_Installed=string.Empty;
		private string sML_Installed=string.Empty;
		private string sEI_Installed=string.Empty;
		private string sSM_Installed=string.Empty;
		private string sCM_Installed=string.Empty;
		private string sRM_Installed=string.Empty;
		private string sBA_Installed=string.Empty;
		private string sFE_Installed=string.Empty;
		private string sSQ_Installed=string.Empty;
		private string sEQ_Installed=string.Empty;
		private string sEL_Installed=string.Empty;
		private string sES_Installed=string.Empty;
		private string sS1_Installed=string.Empty;
		private string sS2_Installed=string.Empty;

		//Configuration file setup
		public static string sXMLFileName="production.xml";

		/// <summary>
		/// Shared name-to-number map. It holds the table name mapped to file number times MAXFIELD,
		/// and table_COLUMN mapped to that base plus the column position. Every Powerflex field
		/// read and write goes through it by name.
		/// </summary>
		public static NameValueCollection FieldList = new NameValueCollection();

        /// <summary>
        /// Root element written into production.xml; the readers look for NexusLocation directly
        /// under the document element.
        /// </summary>
        private const string sXMLRootName = "Document";

        /// <summary>
        /// Shared cache of schema-only tables keyed by lowercased table name. GetTableStructure and
        /// the SQL paths clone from it, so a table must be built here before its structure can be
        /// returned.
        /// </summary>
        public static DataSet DsDataDictionary = new DataSet();

        /// <summary>
        /// Instance cache for GetModules. It is filled once and then reused while it still has
        /// rows.
        /// </summary>
        internal DataTable dtSyscont = new DataTable("syscont");

        internal DataTable dtSysvars = new DataTable("sysvars");

		//New declarations for System
        public static DateTime dtLogonDate;
		/// <summary>
		/// Working tables for ProgramStart and ProgramEnd. ProgramEnd relies on DtSyslogon still
		/// holding the syslogon schema that ProgramStart loaded.
		/// </summary>
		public static DataTable DtSyscont = new DataTable();
		public static DataTable DtSyslogon = new DataTable();
		public static DataTable DtSysvars = new DataTable();
		internal static int IFileHandle=0;
		/// <summary>
		/// RECNUM that SaveRecord assigned to the syslogon record added in ProgramStart.
		/// </summary>
		public static int iSysLogonRecnum=0;
		/// <summary>
		/// RECNUM of the sysvars row added in ProgramStart; ProgramEnd deletes the record with this
		/// number.
		/// </summary>
		public static int iSysVarsRecnum=0;
		/// <summary>
		/// LOGNAME and INSTANCE of the syslogon record that ProgramStart writes; ProgramEnd uses
		/// this pair as the INDEX_1 key to find that record again.
		/// </summary>
		public static string sSyslogonUser =string.Empty;
		public static decimal dSyslogonInstance = Convert.ToDecimal("0.00");
		
		/// <summary>
		/// Data directory used for every table operation. An empty string means it has not been
		/// resolved yet, and many methods then call GetNexusLocation before doing anything else.
		/// </summary>
		public static string SNexusLocation="";
		/// <summary>
		/// Folder of the running executable. production.xml is kept here, and a NexusLocation of
		/// "." is expanded to this path.
		/// </summary>
		public static string SProductionXMLPath = Path.GetDirectoryName(Application.ExecutablePath);
		
		/// <summary>
		/// Company name from syscont and logon name from syslogon, both set by ProgramStart and
		/// exposed through SCompany and SOperator.
		/// </summary>
		internal static string sCompany=string.Empty;
		internal static string sOperator=string.Empty;

		/// <summary>
		/// Result of splitting sSqlConnect at commas: element 0 is used as the data source and
		/// element 1 as the initial catalog.
		/// </summary>
		public static string[] sSqlServerAndCatalog;

		/// <summary>
		/// Back-end switch checked by almost every method: true routes work to DordaRia, false to
		/// the Powerflex calls. GetNexusLocation sets it again each time it runs.
		/// </summary>
		public static bool useSql = false;
		public static string sSqlConnect = string.Empty;
		public static string sSqlUserID = string.Empty;
		public static string sSqlPassword = string.Empty;
		/// <summary>
		/// Built by GetPfxIni from the user ID, password, server and catalog read from pfx.ini.
		/// </summary>
		public static string sSqlConnectionString = string.Empty;
		
		#endregion

		#region Constructor - Destructor
		/// <summary>
		/// Internal constructor. Instances are needed only for the install-flag and security-level
		/// properties and for CheckIfFutureTrans; everything else is static.
		/// </summary>
		internal Utils()
		{
		}

		~Utils()
		{
		}

		internal void Dispose()
		{
			// DsDataDictionary is static and shared by all callers, so disposing it through one
			// instance acts on the dictionary every other caller uses.
			DsDataDictionary.Dispose();
		}
		#endregion

		#region Properties - Methods
        /// <summary>
        /// Resolves the data directory. If production.xml is absent, it first writes one whose
        /// NexusLocation is ".". It then reads the file, expands "." to the executable folder, and
        /// sets useSql from pfx.ini. The result is stored in SNexusLocation as well as returned.
        /// </summary>
        public static string GetNexusLocation()
        {
            string sFullFilePath = Path.Combine(Utils.SProductionXMLPath, Utils.sXMLFileName);
            // Seeding the file here means a first run creates a configuration that points at the
            // executable folder.
            if (File.Exists(sFullFilePath) == false)
            {
                using (XmlTextWriter xw = new XmlTextWriter(sFullFilePath, Encoding.UTF8))
                {
                    xw.Formatting = Formatting.Indented;
                    try
                    {
                        xw.WriteStartDocument();
                        xw.WriteStartElement(sXMLRootName);
                        xw.WriteStartElement("NexusLocation");
                        xw.WriteString(".");
                        xw.WriteEndElement();
                        xw.WriteEndElement();
                        xw.Close();
                    }
                    catch
                    {
                        // If the default file cannot be written, the executable folder is returned
                        // at once. In that case pfx.ini is not read and useSql keeps its previous
                        // value.
                        SNexusLocation = Utils.SProductionXMLPath;
                        return SNexusLocation;
                    }
                }

            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(sFullFilePath);
                // A missing NexusLocation node makes SelectSingleNode return null, so InnerText
                // throws and control goes to the fallback below.
                SNexusLocation = doc.DocumentElement.SelectSingleNode("NexusLocation").InnerText;
                // Trim lets a value such as " . " also mean the executable folder. Any other text
                // is used as the path exactly as stored.
                if (SNexusLocation.Trim().Equals("."))
                {
                    SNexusLocation = SProductionXMLPath;
                }
                // GetPfxIni builds its path from SNexusLocation, so it must run after the
                // assignment above.
                useSql=GetPfxIni();
            }
            catch (Exception)
            {
                // Any read or parse failure falls back to the executable folder and forces useSql
                // to true, without reading pfx.ini.
                SNexusLocation = SProductionXMLPath;
                useSql = true;
            }
            return SNexusLocation;
        }

        /// <summary>
        /// Same flow as the parameterless overload, but production.xml is looked up in the given
        /// folder. A value of "." is returned as-is instead of being expanded, and both fallbacks
        /// return ".".
        /// </summary>
        public static string GetNexusLocation(string sProductionXMLPath)
        {
            // Only the folder changes; the file name still comes from sXMLFileName.
            string sFullFilePath = Path.Combine(sProductionXMLPath, Utils.sXMLFileName);
            if (File.Exists(sFullFilePath) == false)
            {
                using (XmlTextWriter xw = new XmlTextWriter(sFullFilePath, Encoding.UTF8))
                {
                    xw.Formatting = Formatting.Indented;
                    try
                    {
                        xw.WriteStartDocument();
                        xw.WriteStartElement(sXMLRootName);
                        xw.WriteStartElement("NexusLocation");
                        xw.WriteString(".");
                        xw.WriteEndElement();
                        xw.WriteEndElement();
                        xw.Close();
                    }
                    catch
                    {
                        // Unlike the other overload, a failed write yields "." rather than a real
                        // folder.
                        SNexusLocation = ".";
                        return SNexusLocation;
                    }
                }

            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(sFullFilePath);
                // No "." expansion happens here. GetPfxIni then combines "." with pfx.ini, which
                // resolves against the process's current directory.
                SNexusLocation = doc.DocumentElement.SelectSingleNode("NexusLocation").InnerText;
                useSql = GetPfxIni();
            }
            catch (Exception)
            {
                // Same fallback rule as the other overload: location "." and useSql forced to
                // true.
                SNexusLocation = ".";
                useSql = true;
            }
            return SNexusLocation;
        }
        	
		/// <summary>
		/// Read-only wrappers over the static security levels.
		/// </summary>
		public int UTSECLEVEL{ get { return iUTSECLEVEL; } }
		public int SASECLEVEL{ get { return iSASECLEVEL; } }
		public int FASECLEVEL{ get { return iFASECLEVEL; } }
		public int GLSECLEVEL{ get { return iGLSECLEVEL; } }
		public int SOSECLEVEL{ get { return iSOSECLEVEL; } }
		public int PCSECLEVEL{ get { return iPCSECLEVEL; } }
		public int CBSECLEVEL{ get { return iCBSECLEVEL; } }
		public int POSECLEVEL{ get { return iPOSECLEVEL; } }
		public int NRSECLEVEL{ get { return iNRSECLEVEL; } }
		public int ARSECLEVEL{ get { return iARSECLEVEL; } }
		public int JCSECLEVEL{ get { return iJCSECLEVEL; } }
		public int SMSECLEVEL{ get { return iSMSECLEVEL; } }
		public int APSECLEVEL{ get { return iAPSECLEVEL; } }
		public int PRSECLEVEL{ get { return iPRSECLEVEL; } }
		/// <summary>
		/// Each install property calls GetModules before returning its field, so reading any one of
		/// them refreshes all the flags from the cached syscont row.
		/// </summary>
		public string GL_Installed{ get { GetModules(); return sGL_Installed; } }
		public string CB_Installed{ get { GetModules(); return sCB_Installed; } }
		public string DR_Installed{ get { GetModules(); return sDR_Installed; } }
		/// <summary>
		/// AR_Installed returns the same DR_INSTALL value as DR_Installed.
		/// </summary>
		public string AR_Installed{ get { GetModules(); return sDR_Installed; } }
		public string CR_Installed{ get { GetModules(); return sCR_Installed; } }
		/// <summary>
		/// AP_Installed returns the same CR_INSTALL value as CR_Installed.
		/// </summary>
		public string AP_Installed{ get { GetModules(); return sCR_Installed; } }
		public string SA_Installed{ get { GetModules(); return sSA_Installed; } }
		public string SO_Installed{ get { GetModules(); return sSO_Installed; } }
		/// <summary>
		/// Like the other _Installed properties, this one loads the row through GetModules first.
		/// </summary>
		public string PO_Installed{ get { GetModules(); return sPO_Installed; } }
		public string JC_Installed{ get { GetModules(); return sJC_Installed; } }
		public string PR_Installed{ get { GetModules(); return sPR_Installed; } }
		public string FA_Installed{ get { GetModules(); return sFA_Installed; } }
		public string CD_Installed{ get { GetModules(); return sCD_Installed; } }
		public string PC_Installed{ get { GetModules(); return sPC_Installed; } }
		public string NR_Installed{ get { GetModules(); return sNR_Installed; } }
		public string BT_Installed{ get { GetModules(); return sBT_Installed; } }
		public string ML_Installed{ get { GetModules(); return sML_Installed; } }
		public string EI_Installed{ get { GetModules(); return sEI_Installed; } }
		public string SM_Installed{ get { GetModules(); return sSM_Installed; } }
		public string CM_Installed{ get { GetModules(); return sCM_Installed; } }
		public string RM_Installed{ get { GetModules(); return sRM_Installed; } }
		public string BA_Installed{ get { GetModules(); return sBA_Installed; } }
		public string FE_Installed{ get { GetModules(); return sFE_Installed; } }
		public string SQ_Installed{ get { GetModules(); return sSQ_Installed; } }
		public string EQ_Installed{ get { GetModules(); return sEQ_Installed; } }
		public string EL_Installed{ get { GetModules(); return sEL_Installed; } }
		public string ES_Installed{ get { GetModules(); return sES_Installed; } }
		public string S1_Installed{ get { GetModules(); return sS1_Installed; } }
		public string S2_Installed{ get { GetModules(); return sS2_Installed; } }

        /// <summary>
        /// Copies every *_INSTALL column of the first syscont record into the instance flags.
        /// Errors are shown in a message box instead of being thrown, so callers of the properties
        /// never see an exception from here.
        /// </summary>
        public void GetModules()
        {
            try
            {
                // The schema is fetched only while the cached table has no columns, and records
                // only while it has no rows. After a successful first load, later calls reuse the
                // same row and do not see later changes to syscont.
                if (dtSyscont.Columns.Count < 1)
                {
                    dtSyscont = GetTableStructure("syscont", dtSyscont);
                }
                if (dtSyscont.Rows.Count < 1)
                {
                    // Empty seed lists make GetPFlexRecords read every syscont record in INDEX_0
                    // order.
                    dtSyscont = GetPFlexRecords("syscont", "", "", "INDEX_0", dtSyscont);
                    if (dtSyscont.Rows.Count < 1)
                    {
                        // With no records, the flags keep their previous values, which are empty
                        // strings on a new instance.
                        MessageBox.Show("No Records found in SYSCONT");
                        return;
                    }
                }

                // A null column maps to "". A non-string column makes the cast throw, and the
                // remaining flags are then left unchanged because the catch below ends the copy.
                sGL_Installed = dtSyscont.Rows[0].IsNull("GL_INSTALL") ? "" : (string)dtSyscont.Rows[0]["GL_INSTALL"];
                sCB_Installed = dtSyscont.Rows[0].IsNull("CB_INSTALL") ? "" : (string)dtSyscont.Rows[0]["CB_INSTALL"];
                sDR_Installed = dtSyscont.Rows[0].IsNull("DR_INSTALL") ? "" : (string)dtSyscont.Rows[0]["DR_INSTALL"];
                sCR_Installed = dtSyscont.Rows[0].IsNull("CR_INSTALL") ? "" : (string)dtSyscont.Rows[0]["CR_INSTALL"];
                sSA_Installed = dtSyscont.Rows[0].IsNull("SA_INSTALL") ? "" : (string)dtSyscont.Rows[0]["SA_INSTALL"];
                sSO_Installed = dtSyscont.Rows[0].IsNull("SO_INSTALL") ? "" : (string)dtSyscont.Rows[0]["SO_INSTALL"];
                sPO_Installed = dtSyscont.Rows[0].IsNull("PO_INSTALL") ? "" : (string)dtSyscont.Rows[0]["PO_INSTALL"];
                sJC_Installed = dtSyscont.Rows[0].IsNull("JC_INSTALL") ? "" : (string)dtSyscont.Rows[0]["JC_INSTALL"];
                sPR_Installed = dtSyscont.Rows[0].IsNull("PR_INSTALL") ? "" : (string)dtSyscont.Rows[0]["PR_INSTALL"];
                sFA_Installed = dtSyscont.Rows[0].IsNull("FA_INSTALL") ? "" : (string)dtSyscont.Rows[0]["FA_INSTALL"];
                sCD_Installed = dtSyscont.Rows[0].IsNull("CD_INSTALL") ? "" : (string)dtSyscont.Rows[0]["CD_INSTALL"];
                sPC_Installed = dtSyscont.Rows[0].IsNull("PC_INSTALL") ? "" : (string)dtSyscont.Rows[0]["PC_INSTALL"];
                sNR_Installed = dtSyscont.Rows[0].IsNull("NR_INSTALL") ? "" : (string)dtSyscont.Rows[0]["NR_INSTALL"];
                sBT_Installed = dtSyscont.Rows[0].IsNull("BT_INSTALL") ? "" : (string)dtSyscont.Rows[0]["BT_INSTALL"];
                sML_Installed = dtSyscont.Rows[0].IsNull("ML_INSTALL") ? "" : (string)dtSyscont.Rows[0]["ML_INSTALL"];
                sEI_Installed = dtSyscont.Rows[0].IsNull("EI_INSTALL") ? "" : (string)dtSyscont.Rows[0]["EI_INSTALL"];
                sSM_Installed = dtSyscont.Rows[0].IsNull("SM_INSTALL") ? "" : (string)dtSyscont.Rows[0]["SM_INSTALL"];
                sCM_Installed = dtSyscont.Rows[0].IsNull("CM_INSTALL") ? "" : (string)dtSyscont.Rows[0]["CM_INSTALL"];
                sRM_Installed = dtSyscont.Rows[0].IsNull("RM_INSTALL") ? "" : (string)dtSyscont.Rows[0]["RM_INSTALL"];
                sBA_Installed = dtSyscont.Rows[0].IsNull("BA_INSTALL") ? "" : (string)dtSyscont.Rows[0]["BA_INSTALL"];
                sFE_Installed = dtSyscont.Rows[0].IsNull("FE_INSTALL") ? "" : (string)dtSyscont.Rows[0]["FE_INSTALL"];
                sSQ_Installed = dtSyscont.Rows[0].IsNull("SQ_INSTALL") ? "" : (string)dtSyscont.Rows[0]["SQ_INSTALL"];
                sEQ_Installed = dtSyscont.Rows[0].IsNull("EQ_INSTALL") ? "" : (string)dtSyscont.Rows[0]["EQ_INSTALL"];
                sEL_Installed = dtSyscont.Rows[0].IsNull("EL_INSTALL") ? "" : (string)dtSyscont.Rows[0]["EL_INSTALL"];
                sES_Installed = dtSyscont.Rows[0].IsNull("ES_INSTALL") ? "" : (string)dtSyscont.Rows[0]["ES_INSTALL"];
                sS1_Installed = dtSyscont.Rows[0].IsNull("S1_INSTALL") ? "" : (string)dtSyscont.Rows[0]["S1_INSTALL"];
                sS2_Installed = dtSyscont.Rows[0].IsNull("S2_INSTALL") ? "" : (string)dtSyscont.Rows[0]["S2_INSTALL"];
            }
            catch (Exception e)
            {
                // The exception text goes to the user and the method returns normally.
                MessageBox.Show(e.ToString());
            }			
        }
		/// <summary>
		/// Every read re-reads rbuilder.ini, so edits to the file are picked up without a restart.
		/// </summary>
		public static string RbXMLSpoolDirectory{ get { GetRbuilderPreferences(); return sXMLSpool;}}
		public static string RbXMLTemplatesDirectory{ get { GetRbuilderPreferences(); return sXMLTemplates;}}
		public static string RbReportTemplatesDirectory{ get { GetRbuilderPreferences(); return sReportTemplates;}}
		public static string RbFileoutputLocn{ get { GetRbuilderPreferences(); return sFileoutputLocn;}}

        /// <summary>
        /// Loads the four report-builder locations from the [Locations] section of rbuilder.ini in
        /// the data directory. Missing keys give empty strings.
        /// </summary>
        private static void GetRbuilderPreferences()
        {
            string sNexusLocation = SNexusLocation;
            // Falls back to the executable folder without calling GetNexusLocation, so reading
            // these properties never changes useSql.
            if (sNexusLocation.Equals(string.Empty))
            {
                sNexusLocation = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            }
            Brarara.Profile.Ini myIni = new Brarara.Profile.Ini(Path.Combine(sNexusLocation, @"rbuilder.ini"));
            sXMLSpool = myIni.GetValue("Locations", "sXMLSpool", "");
            sXMLTemplates = myIni.GetValue("Locations", "sXMLTemplates", "");
            sReportTemplates = myIni.GetValue("Locations", "sReportTemplates", "");
            sFileoutputLocn = myIni.GetValue("Locations", "sFileoutputLocn", "");
        }

        /// <summary>
        /// Decides the back end. It returns true only when pfx.ini has [ConnectInfo] sSQLUserID,
        /// and in that case it also fills the SQL credential fields and builds the connection
        /// string. Any exception returns false.
        /// </summary>
        public static bool GetPfxIni()
        {
            try
            {
                Brarara.Profile.Ini myIni = new Brarara.Profile.Ini(System.IO.Path.Combine(SNexusLocation, "pfx.ini"));
                // The presence of the user-ID key alone selects SQL; the password and connect
                // values default to empty strings when absent.
                if (myIni.HasEntry("ConnectInfo", "sSQLUserID"))
                {
                    Utils.sSqlUserID = myIni.GetValue("ConnectInfo", "sSQLUserID", "");
                    Utils.sSqlPassword = myIni.GetValue("ConnectInfo", "sSqlPassword", "");
                    Utils.sSqlConnect = myIni.GetValue("ConnectInfo", "sSqlConnect", "");
                    // sSqlConnect must be "server,catalog". For example "srv01,Books" gives data
                    // source srv01 and initial catalog Books.
                    Utils.sSqlServerAndCatalog = Utils.sSqlConnect.Split(',');
                    // With no comma in sSqlConnect, index 1 throws and the catch returns false,
                    // but the user ID, password and connect fields assigned above keep their new
                    // values.
                    Utils.sSqlConnectionString = "user id=" + Utils.sSqlUserID + ";pwd=" + Utils.sSqlPassword + ";data source=" + Utils.sSqlServerAndCatalog[0] + ";initial catalog=" + Utils.sSqlServerAndCatalog[1] + ";";
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // Any failure, including a missing pfx.ini that makes the Ini wrapper throw,
                // selects the Powerflex path.
                return false;
            }
        }

        /// <summary>
        /// Rewrites production.xml in the executable folder with the given location and returns
        /// "OK", or "" if writing fails.
        /// </summary>
        public static string WriteNexusLocation(string SNexusLocation)
        {
            // The parameter hides the static SNexusLocation, so the shared field is not updated
            // here; a later GetNexusLocation call is what picks up the new value.
            XmlTextWriter xw = new XmlTextWriter(Path.Combine(SProductionXMLPath, sXMLFileName), Encoding.UTF8);
            xw.Formatting = Formatting.Indented;
            try
            {
                xw.WriteStartDocument();
                xw.WriteStartElement(sXMLRootName);
                xw.WriteStartElement("NexusLocation");
                // The value is stored verbatim. Writing "." restores the default of the executable
                // folder.
                xw.WriteString(SNexusLocation);
                xw.WriteEndElement();
                xw.WriteEndElement();
                xw.Close();
                return "OK";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Makes sure FieldList and the dictionary know the table. On the SQL path it returns the
        /// file number. On the Powerflex path it returns the allocated handle, or 0 when anything
        /// throws; DeleteRecord treats 0 as failure.
        /// </summary>
        public static int BuildDataDictionary(string dataPath, DataSet dsDataDictionary, NameValueCollection fieldList, string tableName)
        {
            bool openTable = false;
            int iFileHandle = 0;
            // Dictionary tables and FieldList keys use lowercase names, so lookups elsewhere
            // lowercase before searching.
            tableName = tableName.ToLower();
            // Runs on every call and loads the table-name entries from dataPath into fieldList.
            // The next line depends on this.
            NexusTables.InsertTables(dataPath, fieldList);
            // File number equals the table's FieldList number divided by MAXFIELD. For an entry
            // equal to 10 × MAXFIELD the result is 10. A table missing from FieldList converts
            // null to 0 and gives file number 0.
            int fileNo = System.Convert.ToInt16(System.Convert.ToInt32(fieldList.Get(tableName)) / Powerflex.MAXFIELD);
            // The SQL branch uses the static DsDataDictionary for the existence check and the add,
            // whatever dsDataDictionary argument is passed.
            if (useSql)
            {
                bool foundTable = false;
                // Linear search by exact table name. A match only sets the flag, so an existing
                // table is never rebuilt or re-added.
                for (int tableCount = 0; tableCount < DsDataDictionary.Tables.Count; tableCount++)
                {
                    if (DsDataDictionary.Tables[tableCount].TableName == tableName)
                    {
                        foundTable = true;
                    }
                }
                if (!foundTable)
                {
                    DataTable dt = new DataTable();
                    // DordaRia.SqlOpenTable supplies the column layout that becomes the cached
                    // structure for this table.
                    dt = DordaRia.SqlOpenTable(tableName);
                    DsDataDictionary.Tables.Add(dt);
                    for (int columnCount = 0; columnCount < dt.Columns.Count; columnCount++)
                    {
                        // Int32 columns default to 0, so new rows made from clones of this schema
                        // start at 0 instead of DBNull.
                        if (dt.Columns[columnCount].DataType == typeof(int))
                        {
                            dt.Columns[columnCount].DefaultValue = 0;
                        }
                        // Field numbers follow the same scheme as the Powerflex files: file number
                        // × MAXFIELD + column position. Column 3 of file 10 is registered as 10 ×
                        // MAXFIELD + 3, and entries that already exist are left alone.
                        if (fieldList.Get(tableName + "_" + dt.Columns[columnCount].ColumnName) == null)
                        {
                            fieldList.Add(tableName + "_" + dt.Columns[columnCount].ColumnName, System.Convert.ToString(fileNo * Powerflex.MAXFIELD + columnCount));
                        }
                    }
                }
                // Returns the computed file number, which is 0 for an unknown table.
                return fileNo;
            }
            else
            {
                int retVal = 0;
                try
                {
                    // Registration and the data-path setting are repeated before each Powerflex
                    // session that this class opens.
                    Powerflex.PclRegister(System.Text.Encoding.ASCII.GetBytes("EXAMPLE LICENSEE"), System.Text.Encoding.ASCII.GetBytes("PFX-LICENSE-KEY-PLACEHOLDER"));
                    Powerflex.PclSetConfig(Powerflex.CFG_DATAPATH, System.Text.Encoding.ASCII.GetBytes(dataPath));
                    // The later calls in this session use the handle from PclAllocFile, and the
                    // method returns it on success.
                    iFileHandle = Powerflex.PclAllocFile(fileNo);
                    // A table that is already open is left open. Only a table opened here,
                    // read-only, is closed again below.
                    if (!Powerflex.PclIsOpen(iFileHandle))
                    {
                        openTable = true;
                        Powerflex.PclOpen(iFileHandle, System.Text.Encoding.ASCII.GetBytes(tableName), Powerflex.ETECHREADONLY);
                    }
                    // NexusTables.InsertFields adds the table's columns to the dictionary and its
                    // field entries to fieldList while the file is open.
                    NexusTables.InsertFields(dsDataDictionary, tableName, fieldList);
                    // Closes and ends the session only when this call opened the table, so tables
                    // opened earlier by OpenTable stay usable.
                    if (openTable)
                    {
                        if ((retVal = Powerflex.PclClose(fileNo)) != 0)
                        {
                            // A failed close is turned into an exception, which the catch below
                            // converts into a return value of 0.
                            throw new FileNotFoundException("Powerflex cannot close table :", tableName);
                        }
                        Powerflex.PclExit();
                    }
                    return iFileHandle;
                }
                catch (Exception)
                {
                    // Every failure on the Powerflex path is reported as 0 instead of being
                    // thrown.
                    return 0;
                }
            }
        }
        
		/// <summary>
		/// Resolves the data directory if it is still empty, then returns an empty clone of the
		/// cached schema for the table.
		/// </summary>
		public static DataTable GetTableStructure(string tablename, DataTable returnTable)
        {
            // GetNexusLocation is called for its side effect on SNexusLocation and useSql; its
            // return value is not needed here.
            if (SNexusLocation == "")
            {
                GetNexusLocation();
            }
            return GetTableStructure(tablename, returnTable, SNexusLocation);
        }

        /// <summary>
        /// Returns an empty copy of the table's cached schema, building the dictionary entry first
        /// when absent. The returnTable argument is always replaced, so callers must use the return
        /// value.
        /// </summary>
        public static DataTable GetTableStructure(string tablename, DataTable returnTable, string nexusLocation)
        {
            // Names are trimmed and lowercased to match the keys BuildDataDictionary stores.
            tablename = tablename.Trim().ToLower();
            bool foundTable = false;
            for (int i = 0; i < DsDataDictionary.Tables.Count; i++)
            {
                if (DsDataDictionary.Tables[i].TableName == tablename)
                {
                    // Clone copies columns and constraints without rows, so the caller gets a
                    // blank table to fill or seed.
                    returnTable = DsDataDictionary.Tables[i].Clone();
                    foundTable = true;
                }
            }
            if (!foundTable)
            {
                BuildDataDictionary(nexusLocation, DsDataDictionary, FieldList, tablename);
                // If the build did not add the table, the indexer returns null and Clone throws a
                // NullReferenceException.
                returnTable = DsDataDictionary.Tables[tablename].Clone();
            }
            return returnTable;
        }

        /// <summary>
        /// Same lookup as GetTableStructure, but the table is chosen by the caller's TableName and
        /// the reference is replaced in place with a schema clone.
        /// </summary>
        public static void GetTableStructure(ref DataTable returnTable)
        {
            if (SNexusLocation == "")
            {
                GetNexusLocation();
            }
            // The input table's own name picks the schema; its existing columns and rows are
            // dropped when the reference is replaced.
            string tablename = returnTable.TableName.Trim().ToLower();
            bool foundTable = false;
            for (int i = 0; i < DsDataDictionary.Tables.Count; i++)
            {
                if (DsDataDictionary.Tables[i].TableName == tablename)
                {
                    returnTable = DsDataDictionary.Tables[i].Clone();
                    foundTable = true;
                }
            }
            if (!foundTable)
            {
                BuildDataDictionary(SNexusLocation, DsDataDictionary, FieldList, tablename);
                returnTable = DsDataDictionary.Tables[tablename].Clone();
            }
            return;
        }

        /// <summary>
        /// Empties the table and leaves exactly one blank, accepted row, so callers can write key
        /// values into Rows[0] before a ReadRecord.
        /// </summary>
        public static void ClearTable(ref DataTable dTable)
        {
            try
            {
                dTable.Clear();
                // New-row values are DBNull or the column defaults, for example 0 for Int32
                // columns of SQL-built schemas.
                DataRow dr = dTable.NewRow();
                dTable.Rows.Add(dr);
                // AcceptChanges marks the blank row as Unchanged rather than Added.
                dTable.AcceptChanges();
            }
            catch
            {
            }
        }
        
		//Added for Report Engine
        public static int ClosePowerflexTable(string tableName)
        {
            // Returns the Powerflex close code for the table's file number, or 0 when SQL is in
            // use, without throwing.
            int dRetval = 0;
            if (!useSql)
            {
                tableName = tableName.Trim().ToLower();
                dRetval = Powerflex.PclClose(System.Convert.ToInt16(System.Convert.ToInt32(FieldList.Get(tableName)) / Powerflex.MAXFIELD));
            }
            return dRetval;
        }
		
		
		/// <summary>
		/// Closes the table's Powerflex file and throws the NexusTables.PFXError text for a nonzero
		/// result. Under SQL it does nothing.
		/// </summary>
		public static void CloseTable(string tableName)
		{
			if (!useSql)
			{
				int dRetval=0;
				tableName=tableName.Trim().ToLower();
				// The file number is derived from FieldList, so the table must already be known
				// there, normally through an earlier OpenTable.
				dRetval = Powerflex.PclClose(System.Convert.ToInt16(System.Convert.ToInt32(FieldList.Get(tableName)) / Powerflex.MAXFIELD));
				if(dRetval != 0)
				{
					throw new Exception(NexusTables.PFXError[dRetval]);
				}
			}
		}
		/// <summary>
		/// Closes the table named by the DataTable's TableName.
		/// </summary>
		public static void CloseTable(ref DataTable returnTable)
		{
			CloseTable(returnTable.TableName);
		}
        
		/// <summary>
		/// Reloads the table list for the given location into FieldList and returns the names
		/// NexusTables collected.
		/// </summary>
		public static string[] GetTableNames(string sNexusLocation)
		{
			NexusTables.InsertTables(sNexusLocation,FieldList);
			return NexusTables.NexusTableNames;
		}

		/// <summary>
		/// Passes an empty location, so OpenTable calls GetNexusLocation. That re-reads
		/// production.xml and pfx.ini and resets useSql on every call.
		/// </summary>
		public static void OpenTable(ref DataTable inputTable)
		{
			string sNexusLocation=string.Empty;
			OpenTable(inputTable.TableName, sNexusLocation);
			return;
		}
		public static void OpenTable(string tableName)
		{
			string sNexusLocation=string.Empty;
			OpenTable(tableName, sNexusLocation);
			return;
		}

        /// <summary>
        /// Builds the dictionary and, on the Powerflex path, opens the file if it is not open yet
        /// and leaves it open. Every library error is thrown with the location and table name
        /// appended.
        /// </summary>
        public static void OpenTable(string tableName, string sNexusLocation)
        {
            tableName = tableName.Trim().ToLower();
            // The location resolved here is used only for this call and for the error messages;
            // SNexusLocation is set as a side effect of GetNexusLocation.
            if (sNexusLocation == "")
            {
                sNexusLocation = GetNexusLocation();
            }
            BuildDataDictionary(sNexusLocation, DsDataDictionary, FieldList, tableName);
            // Under SQL, opening means only that the schema and field numbers are cached.
            if (useSql)
            {
                return;
            }
            int retVal;
            int fileHandle;
            // Derived file number, later replaced by the handle that PclAllocFile returns.
            fileHandle = System.Convert.ToInt16(System.Convert.ToInt32(FieldList.Get(tableName)) / Powerflex.MAXFIELD);

            retVal = Powerflex.PclRegister(System.Text.Encoding.ASCII.GetBytes("EXAMPLE LICENSEE"), System.Text.Encoding.ASCII.GetBytes("PFX-LICENSE-KEY-PLACEHOLDER"));
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal] + " Register:" + sNexusLocation + tableName);
            }
            retVal = Powerflex.PclSetConfig(Powerflex.CFG_DATAPATH, System.Text.Encoding.ASCII.GetBytes(sNexusLocation));
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal] + " etConfig:" + sNexusLocation + tableName);
            }
            fileHandle = Powerflex.PclAllocFile(fileHandle);
            if (!Powerflex.PclIsOpen(fileHandle))
            {
                // Opened in ETOMSEQUENTIAL and then set to FMDEFMUREAD. UnLockTable later restores
                // this same mode after a lock.
                retVal = Powerflex.PclOpen(fileHandle, System.Text.Encoding.ASCII.GetBytes(tableName), Powerflex.ETOMSEQUENTIAL);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal] + " Open:" + sNexusLocation + tableName);
                }
                retVal = Powerflex.PclSetMode(fileHandle, Powerflex.FMDEFMUREAD);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal] + " Setmode:" + sNexusLocation + tableName);
                }
            }
            return;
        }

        /// <summary>
        /// Releases the table lock. Under SQL it calls DordaRia.SqlUnlock, which takes no table
        /// argument. Under Powerflex it unlocks the table's file and returns it to FMDEFMUREAD.
        /// </summary>
        public static void UnLockTable(string tableName)
        {
            tableName = tableName.Trim().ToLower();
            if (useSql)
            {
                DordaRia.SqlUnlock();
                return;
            }
            int retVal;
            short fileHandle;
            // Relies on FieldList already holding the table; an unknown name yields file number 0.
            fileHandle = System.Convert.ToInt16(System.Convert.ToInt32(FieldList.Get(tableName)) / Powerflex.MAXFIELD);
            retVal = Powerflex.PclUnlock(fileHandle);
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            // Returns the file to the read mode OpenTable set, undoing the FMDEFMU mode that
            // LockTable and RereadTable switch to.
            retVal = Powerflex.PclSetMode(fileHandle, Powerflex.FMDEFMUREAD);
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            return;
        }

        /// <summary>
        /// Passes an empty location, so RereadTable resolves it through GetNexusLocation first.
        /// </summary>
        public static bool RereadTable(ref DataTable inputTable)
        {
            string sNexusLocation = string.Empty;
            return RereadTable(ref inputTable, sNexusLocation);
        }

        /// <summary>
        /// Re-reads the record whose number is in the first column of row 0 and overwrites that row
        /// with the current values. It returns true when found. On the Powerflex path it leaves the
        /// file locked, so the caller must call UnLockTable afterwards.
        /// </summary>
        public static bool RereadTable(ref DataTable inputTable, string sNexusLocation)
        {
            // One reusable 16384-byte buffer receives each field, and the text up to its first NUL
            // is taken as the value.
            byte[] szStringHolder = new byte[16384];
            string returnField = string.Empty;
            bool returnStatus = false;
            int recordNumber = 0;

            if (sNexusLocation == "")
            {
                sNexusLocation = GetNexusLocation();
            }
            // The SQL path hands the whole table to DordaRia.SqlReread and uses its result
            // directly.
            if (useSql)
            {
                returnStatus = DordaRia.SqlReread(ref inputTable);
            }
            else
            {
                // The first column is taken as the record number. A DBNull there makes
                // Convert.ToInt32 throw.
                if (inputTable.Rows.Count > 0)
                {
                    recordNumber = System.Convert.ToInt32(inputTable.Rows[0][0]);
                }
                else
                {
                    // An empty table gets a blank row and record number 0, so Rows[0] exists for
                    // the copy loop below.
                    recordNumber = 0;
                    DataRow dr = inputTable.NewRow();
                    inputTable.Rows.Add(dr);
                }
                string sTableName = inputTable.TableName.Trim().ToLower();
                int retVal = 0;
                int fileHandle = System.Convert.ToInt16(System.Convert.ToInt32(FieldList.Get(sTableName)) / Powerflex.MAXFIELD);
                // The file is switched to FMDEFMU and locked before the find, so the data read
                // cannot change until UnLockTable.
                retVal = Powerflex.PclSetMode(fileHandle, Powerflex.FMDEFMU);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal] + " :" + sNexusLocation + sTableName);
                }
                retVal = Powerflex.PclLock(fileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal] + " :" + sNexusLocation + sTableName);
                }
                // The key is written by name into the table's RECNUM field, whatever the first
                // column is called.
                retVal = Powerflex.PclPutFieldByName(sTableName + "_" + "RECNUM", FieldList, Encoding.ASCII.GetBytes(recordNumber.ToString()));
                // Looks up the exact record number on INDEX_RECNUM. A miss unlocks the file and
                // throws.
                retVal = Powerflex.PclFind(fileHandle, Powerflex.EQ, Powerflex.INDEX_RECNUM);
                if (retVal != 0)
                {
                    retVal = Powerflex.PclUnlock(fileHandle);
                    throw new Exception(NexusTables.PFXError[retVal] + " :" + sNexusLocation + sTableName);

                }
                if (retVal == 0)
                {
                    returnStatus = true;
                    for (int i = 0; i < inputTable.Columns.Count; i++)
                    {
                        retVal = Powerflex.PclGetFieldByName(sTableName + "_" + inputTable.Columns[i].ColumnName, FieldList, szStringHolder);
                        returnField = Encoding.ASCII.GetString(szStringHolder);
                        // The ASCII text is cut at the first NUL. Example: a buffer holding "1042"
                        // followed by a NUL yields "1042".
                        returnField = returnField.Substring(0, returnField.IndexOf("\0"));

                        // Conversion depends on the column type. Int32 and Decimal values that
                        // fail to parse become DBNull, and columns of other types keep their old
                        // values.
                        switch (inputTable.Columns[i].DataType.ToString())
                        {
                            case "System.String":
                                inputTable.Rows[0][i] = returnField;
                                break;
                            case "System.Int32":
                                try
                                {
                                    inputTable.Rows[0][i] = System.Convert.ToInt32(returnField);
                                }
                                catch
                                {
                                    inputTable.Rows[0][i] = DBNull.Value;
                                }
                                break;
                            case "System.Decimal":
                                try
                                {
                                    inputTable.Rows[0][i] = System.Convert.ToDecimal(returnField);
                                }
                                catch
                                {
                                    inputTable.Rows[0][i] = DBNull.Value;
                                }
                                break;
                            case "System.DateTime":
                                try
                                {
                                    // "0000/00/00" is the stored form of an empty date and becomes
                                    // DBNull; other text goes through Convert.ToDateTime in the
                                    // current culture.
                                    if (returnField == "0000/00/00")
                                    {
                                        inputTable.Rows[0][i] = DBNull.Value;
                                    }
                                    else
                                    {
                                        inputTable.Rows[0][i] = System.Convert.ToDateTime(returnField);
                                    }
                                }
                                catch
                                {
                                    inputTable.Rows[0][i] = DBNull.Value;
                                }
                                break;
                        }
                    }
                }
            }
            return returnStatus;
        }

        /// <summary>
        /// Passes an empty location, so LockTable resolves it through GetNexusLocation before
        /// locking.
        /// </summary>
        public static void LockTable(string tableName)
        {
            string sNexusLocation = string.Empty;
            LockTable(tableName, sNexusLocation);
            return;
        }

        /// <summary>
        /// Locks a table's file for writing. Callers pair it with UnLockTable and with
        /// SaveRecord(..., false), as ProgramStart does.
        /// </summary>
        public static void LockTable(string tableName, string sNexusLocation)
        {
            tableName = tableName.Trim().ToLower();
            if (sNexusLocation == "")
            {
                sNexusLocation = GetNexusLocation();
            }
            // Under SQL, locking consists of a SqlReread on a fresh one-table clone of the cached
            // schema. The table must already be in DsDataDictionary, or the clone throws.
            if (useSql)
            {
                DataTable dt = new DataTable();
                dt = DsDataDictionary.Tables[tableName].Clone();
                dt.TableName = tableName;
                DordaRia.SqlReread(ref dt);
                return;
            }
            int retVal = 0;
            // The file is not opened here, so the table should already be open and listed in
            // FieldList.
            int fileHandle = System.Convert.ToInt16(System.Convert.ToInt32(FieldList.Get(tableName)) / Powerflex.MAXFIELD);
            // FMDEFMU is the mode the save and delete methods also switch to before writing.
            retVal = Powerflex.PclSetMode(fileHandle, Powerflex.FMDEFMU);
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal] + " :" + sNexusLocation + tableName);
            }
            retVal = Powerflex.PclLock(fileHandle);
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal] + " :" + sNexusLocation + tableName);
            }

            return;
        }

        /// <summary>
        /// Passes an empty location, so OpenPowerflexTable resolves it through GetNexusLocation.
        /// </summary>
        public static int OpenPowerflexTable(string tableName)
        {
            string sNexusLocation = string.Empty;
            return OpenPowerflexTable(tableName, sNexusLocation);
        }

        /// <summary>
        /// Opens the table without setting a mode and returns the handle, 0 on failure, or 1 when
        /// SQL is in use. Failures are reported only through the return value.
        /// </summary>
        public static int OpenPowerflexTable(string tableName, string sNexusLocation)
        {
            tableName = tableName.Trim().ToLower();
            if (sNexusLocation == "")
            {
                sNexusLocation = GetNexusLocation();
            }
            BuildDataDictionary(sNexusLocation, DsDataDictionary, FieldList, tableName);
            // The value 1 only signals success under SQL; it is not a handle.
            if (useSql)
            {
                return 1;
            }
            int retVal;
            int fileHandle;
            fileHandle = System.Convert.ToInt16(System.Convert.ToInt32(FieldList.Get(tableName)) / Powerflex.MAXFIELD);
            // The register and data-path results are not checked one by one; only the final retVal
            // decides the return value.
            retVal = Powerflex.PclRegister(System.Text.Encoding.ASCII.GetBytes("EXAMPLE LICENSEE"), System.Text.Encoding.ASCII.GetBytes("PFX-LICENSE-KEY-PLACEHOLDER"));
            retVal = Powerflex.PclSetConfig(Powerflex.CFG_DATAPATH, System.Text.Encoding.ASCII.GetBytes(sNexusLocation));
            fileHandle = Powerflex.PclAllocFile(fileHandle);
            // When the file is already open, retVal still holds the data-path result, and that
            // result decides the return value.
            if (!Powerflex.PclIsOpen(fileHandle))
            {
                retVal = Powerflex.PclOpen(fileHandle, System.Text.Encoding.ASCII.GetBytes(tableName), Powerflex.ETOMSEQUENTIAL);
            }
            // A zero result returns the handle, so callers can tell success from 0.
            if (retVal == 0)
            {
                return fileHandle;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Stores nexusDataPath in the static SNexusLocation before saving, so every later
        /// operation also uses this location.
        /// </summary>
        public static void SaveRecord(ref DataTable dtinputDatatable, string nexusDataPath, bool autoLock)
        {
            // Changing SNexusLocation here does not rerun GetNexusLocation, so useSql stays as it
            // was.
            SNexusLocation = nexusDataPath;
            SaveRecord(ref dtinputDatatable, autoLock);
        }

        /// <summary>
        /// Writes every row of the table. A row with a nonzero RECNUM updates the record with that
        /// number; a row with RECNUM 0 adds a new record and receives its number back. With
        /// autoLock false, the caller must already hold the lock.
        /// </summary>
        public static void SaveRecord(ref DataTable dtinputDatatable, bool autoLock)
        {
            DateTime dtIndate;
            string countString = string.Empty;
            int iFileHandle = 0;
            bool recordExists = false;
            byte[] szStringHolder = new byte[16384];
            int retVal = 0;
            bool openTable = false;
            int mode = 0;
            string recordNumber = "";
            // The location is resolved once and then shared by the Powerflex calls below.
            if (SNexusLocation == "")
            {
                SNexusLocation = GetNexusLocation();
            }
            // Under SQL the whole table goes to DordaRia.SqlPutRecord and none of the Powerflex
            // steps run.
            if (useSql)
            {
                DordaRia.SqlPutRecord(ref dtinputDatatable);
                return;
            }
            // The name is trimmed and lowercased so FieldList keys match.
            string tableName = dtinputDatatable.TableName.Trim().ToLower();
            BuildDataDictionary(SNexusLocation, DsDataDictionary, FieldList, tableName);
            // A table without a FieldList entry gives file number 0, which is rejected just below.
            short fileHandle = System.Convert.ToInt16(System.Convert.ToInt32(FieldList.Get(tableName)) / Powerflex.MAXFIELD);
            if (fileHandle == 0)
            {
                throw new Exception("Error Obtaining File Handle for table : " + tableName + " in SaveRecord");
            }
            // Each save registers and sets the data path again before touching the file.
            retVal = Powerflex.PclRegister(System.Text.Encoding.ASCII.GetBytes("EXAMPLE LICENSEE"), System.Text.Encoding.ASCII.GetBytes("PFX-LICENSE-KEY-PLACEHOLDER"));
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            retVal = Powerflex.PclSetConfig(Powerflex.CFG_DATAPATH, System.Text.Encoding.ASCII.GetBytes(SNexusLocation));
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            iFileHandle = Powerflex.PclAllocFile(fileHandle);
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            // A file opened here is closed after the loop; a file that was already open keeps
            // running and gets its earlier mode back.
            if (!Powerflex.PclIsOpen(iFileHandle))
            {

                openTable = true;
                // FMDEFMU is set right after opening, so the mode read on the next line is
                // FMDEFMU; it is only restored on the else path.
                retVal = Powerflex.PclOpen(iFileHandle, System.Text.Encoding.ASCII.GetBytes(tableName), Powerflex.OMSEQUENTIAL);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
                retVal = Powerflex.PclSetMode(iFileHandle, Powerflex.FMDEFMU);
                mode = Powerflex.PclGetMode(iFileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            else
            {
                // The current mode is saved before switching to FMDEFMU and is restored after all
                // rows are written.
                mode = Powerflex.PclGetMode(iFileHandle);
                retVal = Powerflex.PclSetMode(iFileHandle, Powerflex.FMDEFMU);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            retVal = 0;
            retVal = Powerflex.PclClear(iFileHandle);
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            // Rows are handled one at a time. An exception part-way through leaves earlier rows
            // saved and the file open.
            for (int i = 0; i < dtinputDatatable.Rows.Count; i++)
            {
                try
                {
                    // A missing RECNUM column or a DBNull RECNUM both fail the conversion and
                    // produce the same error text.
                    recordExists = System.Convert.ToInt32(dtinputDatatable.Rows[i]["RECNUM"]) != 0;
                }
                catch
                {
                    throw new Exception("Error no RECNUM column exists in the table passed in : " + tableName + " in SaveRecord");
                }
                // The record buffer is cleared for each row, so fields a row does not set do not
                // carry over from the previous row.
                retVal = Powerflex.PclClear(iFileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
                // With autoLock, each row is locked just before its find or add and unlocked right
                // after.
                if (autoLock)
                {
                    retVal = Powerflex.PclLock(iFileHandle);
                    if (retVal != 0)
                    {
                        throw new Exception(NexusTables.PFXError[retVal]);
                    }
                }
                if (recordExists)
                {
                    // The key is written from column 0, while the test above reads the RECNUM
                    // column by name, so RECNUM must be the first column.
                    retVal = Powerflex.PclPutFieldByName(tableName.ToLower() + "_" + dtinputDatatable.Columns[0].ColumnName, FieldList, Encoding.ASCII.GetBytes(dtinputDatatable.Rows[i][0].ToString()));
                    if (retVal != 0)
                    {
                        throw new Exception(NexusTables.PFXError[retVal]);
                    }
                    // An existing record must be found before PclChange; a number with no matching
                    // record throws.
                    retVal = Powerflex.PclFind(iFileHandle, Powerflex.EQ, Powerflex.INDEX_RECNUM);
                    if (retVal != 0)
                    {
                        throw new Exception(NexusTables.PFXError[retVal]);
                    }
                }
                // The loop starts at column 1 because column 0 is the record number handled above.
                for (int j = 1; j < dtinputDatatable.Columns.Count; j++)
                {
                    // Columns whose field number is a multiple of MAXFIELD are skipped. That
                    // covers the file's column 0 and any column missing from FieldList, because
                    // null converts to 0.
                    if (System.Convert.ToInt32(FieldList.Get(tableName + "_" + dtinputDatatable.Columns[j].ColumnName)) % Powerflex.MAXFIELD != 0)
                    {
                        // DBNull dates are not written, so the field keeps whatever the clear or
                        // the find left there.
                        if (dtinputDatatable.Columns[j].DataType == typeof(DateTime))
                        {
                            if (dtinputDatatable.Rows[i][j] != System.DBNull.Value)
                            {
                                dtIndate = System.Convert.ToDateTime(dtinputDatatable.Rows[i][j]);
                                // Dates are sent as year/month/day with the month and day
                                // zero-padded. For example 5 March 2024 gives "2024/03/05".
                                countString = dtIndate.Year.ToString() + "/" + dtIndate.Month.ToString().PadLeft(2, '0') + "/" + dtIndate.Day.ToString().PadLeft(2, '0');
                                retVal = Powerflex.PclPutFieldByName(tableName + "_" + dtinputDatatable.Columns[j].ColumnName, FieldList, Encoding.ASCII.GetBytes(countString));
                                if (retVal != 0)
                                {
                                    throw new Exception(NexusTables.PFXError[retVal]);
                                }
                            }
                        }
                        else
                        {
                            // Other values use ToString in the current culture. DBNull becomes an
                            // empty string.
                            retVal = Powerflex.PclPutFieldByName(tableName + "_" + dtinputDatatable.Columns[j].ColumnName, FieldList, Encoding.ASCII.GetBytes(dtinputDatatable.Rows[i][j].ToString()));
                            if (retVal != 0)
                            {
                                throw new Exception(NexusTables.PFXError[retVal]);
                            }
                        }
                    }
                }
                // Existing records are changed in place; new ones are added below.
                if (recordExists)
                {
                    retVal = Powerflex.PclChange(iFileHandle);
                    if (retVal != 0)
                    {
                        throw new Exception(NexusTables.PFXError[retVal]);
                    }
                }
                else
                {
                    retVal = Powerflex.PclAdd(iFileHandle);
                    if (retVal != 0)
                    {
                        throw new Exception(NexusTables.PFXError[retVal]);
                    }
                    // After an add, field 0 of the buffer holds the new record's number.
                    retVal = Powerflex.PclGetField(iFileHandle, 0, szStringHolder);
                    if (retVal != 0)
                    {
                        throw new Exception(NexusTables.PFXError[retVal]);
                    }
                    // The text is taken up to the first NUL and written back to the row's RECNUM.
                    // For example, "1187" followed by a NUL becomes 1187.
                    recordNumber = Encoding.ASCII.GetString(szStringHolder);
                    recordNumber = recordNumber.Substring(0, recordNumber.IndexOf("\0"));
                    try
                    {
                        dtinputDatatable.Rows[i]["RECNUM"] = Convert.ToDecimal(recordNumber);
                    }
                    catch
                    {
                        // A value that cannot be parsed is stored as -1, so the caller can detect
                        // that the record number was not read.
                        dtinputDatatable.Rows[i]["RECNUM"] = -1;
                    }
                }
                if (autoLock)
                {
                    retVal = Powerflex.PclUnlock(iFileHandle);
                    if (retVal != 0)
                    {
                        throw new Exception(NexusTables.PFXError[retVal]);
                    }
                }
            }
            // A file opened here is closed and the library session ended. Otherwise the mode saved
            // earlier is put back.
            if (openTable)
            {
                retVal = Powerflex.PclClose(iFileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
                Powerflex.PclExit();
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            else
            {
                // Restores the mode captured before the switch to FMDEFMU, for example FMDEFMUREAD
                // after OpenTable.
                retVal = Powerflex.PclSetMode(iFileHandle, mode);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            return;
        }

        /// <summary>
        /// Single-row version of SaveRecord(ref DataTable, bool), with the same add-or-change rule,
        /// field skipping, date format and RECNUM write-back.
        /// </summary>
        public static void SaveRecord(ref DataRow drInputDataRow, bool autoLock)
        {
            DateTime dtIndate;
            string countString = string.Empty;
            int iFileHandle = 0;
            bool recordExists = false;
            byte[] szStringHolder = new byte[16384];
            int retVal = 0;
            bool openTable = false;
            int mode = 0;
            string recordNumber = "";
            if (SNexusLocation == "")
            {
                SNexusLocation = GetNexusLocation();
            }
            // The table name comes from the row's owning table, so the row must belong to a named
            // table.
            string tableName = drInputDataRow.Table.TableName.Trim().ToLower();
            // Unlike the DataTable overload, this one builds the dictionary before checking
            // useSql, so both back ends refresh the cache.
            BuildDataDictionary(SNexusLocation, DsDataDictionary, FieldList, tableName);
            if (useSql)
            {
                // The row is copied into a one-row clone for DordaRia. Changes made to the clone,
                // such as an assigned RECNUM, are not copied back into the caller's row.
                DataTable dt = drInputDataRow.Table.Clone();
                dt.ImportRow(drInputDataRow);
                dt.AcceptChanges();
                DordaRia.SqlPutRecord(ref dt);
                return;
            }
            // The file number comes from FieldList, and 0 means the table is unknown.
            short fileHandle = System.Convert.ToInt16(System.Convert.ToInt32(FieldList.Get(tableName)) / Powerflex.MAXFIELD);
            if (fileHandle == 0)
            {
                throw new Exception("Error Obtaining File Handle for table : " + tableName + " in SaveRecord");
            }
            retVal = Powerflex.PclRegister(System.Text.Encoding.ASCII.GetBytes("EXAMPLE LICENSEE"), System.Text.Encoding.ASCII.GetBytes("PFX-LICENSE-KEY-PLACEHOLDER"));
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            retVal = Powerflex.PclSetConfig(Powerflex.CFG_DATAPATH, System.Text.Encoding.ASCII.GetBytes(SNexusLocation));
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            iFileHandle = Powerflex.PclAllocFile(fileHandle);
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            if (!Powerflex.PclIsOpen(iFileHandle))
            {

                openTable = true;
                retVal = Powerflex.PclOpen(iFileHandle, System.Text.Encoding.ASCII.GetBytes(tableName), Powerflex.OMSEQUENTIAL);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
                retVal = Powerflex.PclSetMode(iFileHandle, Powerflex.FMDEFMU);
                mode = Powerflex.PclGetMode(iFileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            else
            {
                mode = Powerflex.PclGetMode(iFileHandle);
                retVal = Powerflex.PclSetMode(iFileHandle, Powerflex.FMDEFMU);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            retVal = 0;
            retVal = Powerflex.PclClear(iFileHandle);
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            try
            {
                // RECNUM must be present and non-null. Zero means add; any other number means
                // change.
                recordExists = System.Convert.ToInt32(drInputDataRow["RECNUM"]) != 0;
            }
            catch
            {
                throw new Exception("Error no RECNUM column exists in the table passed in : " + tableName + " in SaveRecord");
            }
            retVal = Powerflex.PclClear(iFileHandle);
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            if (autoLock)
            {
                retVal = Powerflex.PclLock(iFileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            // For a change, column 0 is written as the key and the record is found on
            // INDEX_RECNUM.
            if (recordExists)
            {
                retVal = Powerflex.PclPutFieldByName(tableName.ToLower() + "_" + drInputDataRow.Table.Columns[0].ColumnName, FieldList, Encoding.ASCII.GetBytes(drInputDataRow[0].ToString()));
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
                retVal = Powerflex.PclFind(iFileHandle, Powerflex.EQ, Powerflex.INDEX_RECNUM);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            // Columns from index 1 are written unless their field number is a multiple of
            // MAXFIELD.
            for (int j = 1; j < drInputDataRow.Table.Columns.Count; j++)
            {
                if (System.Convert.ToInt32(FieldList.Get(tableName + "_" + drInputDataRow.Table.Columns[j].ColumnName)) % Powerflex.MAXFIELD != 0)
                {
                    if (drInputDataRow.Table.Columns[j].DataType == typeof(DateTime))
                    {
                        if (drInputDataRow[j] != System.DBNull.Value)
                        {
                            dtIndate = System.Convert.ToDateTime(drInputDataRow[j]);
                            countString = dtIndate.Year.ToString() + "/" + dtIndate.Month.ToString().PadLeft(2, '0') + "/" + dtIndate.Day.ToString().PadLeft(2, '0');
                            retVal = Powerflex.PclPutFieldByName(tableName + "_" + drInputDataRow.Table.Columns[j].ColumnName, FieldList, Encoding.ASCII.GetBytes(countString));
                            if (retVal != 0)
                            {
                                throw new Exception(NexusTables.PFXError[retVal]);
                            }
                        }
                    }
                    else
                    {
                        retVal = Powerflex.PclPutFieldByName(tableName + "_" + drInputDataRow.Table.Columns[j].ColumnName, FieldList, Encoding.ASCII.GetBytes(drInputDataRow[j].ToString()));
                        if (retVal != 0)
                        {
                            throw new Exception(NexusTables.PFXError[retVal]);
                        }
                    }
                }
            }
            if (recordExists)
            {
                retVal = Powerflex.PclChange(iFileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            else
            {
                // After an add, field 0 supplies the new record number, which is written back into
                // the caller's row.
                retVal = Powerflex.PclAdd(iFileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
                retVal = Powerflex.PclGetField(iFileHandle, 0, szStringHolder);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
                recordNumber = Encoding.ASCII.GetString(szStringHolder);
                recordNumber = recordNumber.Substring(0, recordNumber.IndexOf("\0"));
                try
                {
                    // Unparsable record numbers become -1.
                    drInputDataRow["RECNUM"] = Convert.ToDecimal(recordNumber);
                }
                catch
                {
                    drInputDataRow["RECNUM"] = -1;
                }
            }
            if (autoLock)
            {
                retVal = Powerflex.PclUnlock(iFileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            // Same close-or-restore rule as the DataTable overload.
            if (openTable)
            {
                retVal = Powerflex.PclClose(iFileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
                Powerflex.PclExit();
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            else
            {
                retVal = Powerflex.PclSetMode(iFileHandle, mode);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            return;
        }

        /// <summary>
        /// Deletes one record by number, with an optional lock around the delete. Library errors
        /// are thrown with the PFXError text.
        /// </summary>
        public static void DeleteRecord(string tableName, int recordNumber, bool autoLock)
        {
            // The SQL branch receives the table name as passed, before the trimming and
            // lowercasing below.
            if (useSql)
            {
                DordaRia.SqlDeleteRecord(tableName, recordNumber);
                return;
            }
            tableName = tableName.ToLower().Trim();
            int retVal = 0;
            int iFileHandle = 0;
            bool openTable = false;
            int mode = 0;
            // The dictionary is built only when the table's RECNUM entry is missing, which avoids
            // reloading FieldList on repeated deletes.
            if (FieldList.Get(tableName + "_RECNUM") == null)
            {
                if (SNexusLocation == "")
                {
                    GetNexusLocation();
                }
                // A build result of 0 on the Powerflex path means the build failed, so the delete
                // stops here.
                if (BuildDataDictionary(SNexusLocation, DsDataDictionary, FieldList, tableName) == 0)
                {
                    throw new Exception("Error building DataDictionary");
                }
            }
            short fileHandle = System.Convert.ToInt16(System.Convert.ToInt32(FieldList.Get(tableName)) / Powerflex.MAXFIELD);
            retVal = Powerflex.PclRegister(System.Text.Encoding.ASCII.GetBytes("EXAMPLE LICENSEE"), System.Text.Encoding.ASCII.GetBytes("PFX-LICENSE-KEY-PLACEHOLDER"));
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            retVal = Powerflex.PclSetConfig(Powerflex.CFG_DATAPATH, System.Text.Encoding.ASCII.GetBytes(SNexusLocation));
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            iFileHandle = Powerflex.PclAllocFile(fileHandle);
            // A file opened here gets FMDEFMU and is closed at the end; an already-open file has
            // its mode saved and restored.
            if (!Powerflex.PclIsOpen(iFileHandle))
            {

                openTable = true;
                retVal = Powerflex.PclOpen(iFileHandle, System.Text.Encoding.ASCII.GetBytes(tableName), Powerflex.OMSEQUENTIAL);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
                retVal = Powerflex.PclSetMode(iFileHandle, Powerflex.FMDEFMU);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            else
            {
                mode = Powerflex.PclGetMode(iFileHandle);
                retVal = Powerflex.PclSetMode(iFileHandle, Powerflex.FMDEFMU);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            retVal = 0;
            Powerflex.PclClear(iFileHandle);
            if (autoLock)
            {
                retVal = Powerflex.PclLock(iFileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            // The record number goes straight into field 0 by position, with no FieldList lookup.
            retVal = Powerflex.PclPutField(iFileHandle, 0, Encoding.ASCII.GetBytes(recordNumber.ToString()));
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            // The record must exist on INDEX_RECNUM before PclDelete; a miss throws and the lock
            // taken above is not released.
            retVal = Powerflex.PclFind(iFileHandle, Powerflex.EQ, Powerflex.INDEX_RECNUM);
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            retVal = Powerflex.PclDelete(iFileHandle);
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            if (autoLock)
            {
                retVal = Powerflex.PclUnlock(iFileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            // Closes and ends the session only when this call opened the file.
            if (openTable)
            {
                retVal = Powerflex.PclClose(iFileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
                Powerflex.PclExit();
            }
            else
            {
                retVal = Powerflex.PclSetMode(iFileHandle, mode);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            return;
        }

        /// <summary>
        /// Finds one record by the key values in row 0 of inputTable and, if found, overwrites row
        /// 0 with it. It returns whether a record was found. On the Powerflex path inputTable must
        /// already have a row, such as the one ClearTable adds.
        /// </summary>
        public static bool ReadRecord(string indexOperator, ref DataTable inputTable, string indexToUse)
        {
            DateTime dtIndate;
            string countString = string.Empty;
            bool bReturnRows = false;
            // Enum.Parse matches names case-sensitively, so the operator and index names are
            // uppercased first. An unknown name throws ArgumentException.
            indexToUse = indexToUse.ToUpper();
            indexOperator = indexOperator.ToUpper();
            string tableName = inputTable.TableName.ToLower().Trim();
            // The SQL path works on a clone of the full cached schema. Only the columns shared
            // with inputTable are copied in and out, so inputTable may hold a subset of the
            // columns.
            if (useSql)
            {
                DataTable dt = new DataTable();
                if (!(DsDataDictionary.Tables.Contains(tableName)))
                {
                    dt = GetTableStructure(tableName, dt);
                }
                else
                {
                    dt = DsDataDictionary.Tables[tableName].Clone();
                }
                DataRow newRow = dt.NewRow();
                dt.Rows.Add(newRow);
                // With an empty input table, the SQL lookup runs from a blank key row.
                if (inputTable.Rows.Count > 0)
                {
                    for (int i = 0; i < inputTable.Columns.Count; i++)
                    {
                        if (dt.Columns.Contains(inputTable.Columns[i].ColumnName))
                        {
                            dt.Rows[0][inputTable.Columns[i].ColumnName] = inputTable.Rows[0][i];
                        }
                    }
                }
                // The operator goes to DordaRia as text, and the index as the integer value of the
                // Index enum member.
                bReturnRows = DordaRia.SqlGetRecord(ref dt, indexOperator, System.Convert.ToInt32(System.Enum.Parse(typeof(Index), indexToUse.Trim())));
                if (bReturnRows)
                {
                    // A found record adds a row to an empty input table, so on success row 0
                    // always exists.
                    if (inputTable.Rows.Count == 0)
                    {
                        DataRow newRow2 = inputTable.NewRow();
                        inputTable.Rows.Add(newRow2);
                    }
                    for (int i = 0; i < inputTable.Columns.Count; i++)
                    {
                        if (dt.Columns.Contains(inputTable.Columns[i].ColumnName))
                        {
                            inputTable.Rows[0][i] = dt.Rows[0][inputTable.Columns[i].ColumnName];
                        }
                    }
                }
            }
            else
            {
                string szStringHolder = "";
                int retVal = 0;
                int iFileHandle = 0;
                byte[] szReturnString = new byte[16384];
                bool openTable = false;
                // The dictionary is built only when the RECNUM entry is missing, and
                // SNexusLocation is resolved first if it is empty.
                if (FieldList.Get(tableName + "_RECNUM") == null)
                {
                    if (SNexusLocation == "")
                    {
                        SNexusLocation = GetNexusLocation();
                    }
                    BuildDataDictionary(SNexusLocation, DsDataDictionary, FieldList, tableName);
                }
                retVal = Powerflex.PclRegister(System.Text.Encoding.ASCII.GetBytes("EXAMPLE LICENSEE"), System.Text.Encoding.ASCII.GetBytes("PFX-LICENSE-KEY-PLACEHOLDER"));
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
                short fileHandle = System.Convert.ToInt16(System.Convert.ToInt32(FieldList.Get(tableName)) / Powerflex.MAXFIELD);
                retVal = Powerflex.PclSetConfig(Powerflex.CFG_DATAPATH, System.Text.Encoding.ASCII.GetBytes(SNexusLocation));
                iFileHandle = Powerflex.PclAllocFile(fileHandle);
                if (!Powerflex.PclIsOpen(iFileHandle))
                {

                    openTable = true;
                    // Reads open the file read-only. A file opened here is closed again after the
                    // find.
                    retVal = Powerflex.PclOpen(iFileHandle, System.Text.Encoding.ASCII.GetBytes(tableName), Powerflex.ETECHREADONLY);
                    if (retVal != 0)
                    {
                        throw new Exception(NexusTables.PFXError[retVal]);
                    }
                }
                retVal = 0;
                Powerflex.PclClear(iFileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
                // Every column of row 0 is written into the key buffer, so all values in row 0
                // affect the find, not only the index fields.
                for (int i = 0; i < inputTable.Columns.Count; i++)
                {
                    // RECNUM is seeded even though its field number is a multiple of MAXFIELD.
                    // Other columns at a multiple of MAXFIELD, including unmapped ones, are
                    // skipped.
                    if (System.Convert.ToInt32(FieldList.Get(tableName + "_" + inputTable.Columns[i].ColumnName)) % Powerflex.MAXFIELD != 0 || inputTable.Columns[i].ColumnName.ToUpper() == "RECNUM")
                    {
                        if (inputTable.Columns[i].DataType == typeof(DateTime))
                        {
                            // A DBNull date is not written, so that key part stays as the clear
                            // left it.
                            if (inputTable.Rows[0][i] != System.DBNull.Value)
                            {
                                dtIndate = System.Convert.ToDateTime(inputTable.Rows[0][i]);
                                countString = dtIndate.Year.ToString() + "/" + dtIndate.Month.ToString().PadLeft(2, '0') + "/" + dtIndate.Day.ToString().PadLeft(2, '0');
                                retVal = Powerflex.PclPutFieldByName(tableName + "_" + inputTable.Columns[i].ColumnName, FieldList, System.Text.Encoding.ASCII.GetBytes(countString));
                                if (retVal != 0)
                                {
                                    throw new Exception("Error PclPutFieldByName : " + tableName + " in ReadRecord. Column Name : " + inputTable.Columns[0].ColumnName + "Error : " + NexusTables.PFXError[retVal]);
                                }
                            }
                        }
                        else
                        {
                            retVal = Powerflex.PclPutFieldByName(tableName + "_" + inputTable.Columns[i].ColumnName, FieldList, System.Text.Encoding.ASCII.GetBytes(inputTable.Rows[0][i].ToString()));
                            if (retVal != 0)
                            {
                                throw new Exception("Error PclPutFieldByName : " + tableName + " in ReadRecord. Column Name : " + inputTable.Columns[0].ColumnName + "Error : " + NexusTables.PFXError[retVal]);
                            }
                        }
                    }
                }
                // The operator and index names are both turned into enum integers for PclFind.
                // Callers here pass operators such as "GT", "EQ" and "LT" and indexes such as
                // "INDEX_0", "INDEX_1" and "INDEX_RECNUM".
                retVal = Powerflex.PclFind(iFileHandle, System.Convert.ToInt32(System.Enum.Parse(typeof(IndexOperator), indexOperator.Trim())), System.Convert.ToInt32(System.Enum.Parse(typeof(Index), indexToUse.Trim())));
                // A failed find leaves row 0 unchanged and returns false.
                if (retVal == 0)
                {
                    bReturnRows = true;
                    // Row 0 is overwritten column by column with the same type conversions as
                    // RereadTable, including "0000/00/00" becoming DBNull.
                    for (int i = 0; i < inputTable.Columns.Count; i++)
                    {
                        retVal = Powerflex.PclGetFieldByName(tableName + "_" + inputTable.Columns[i].ColumnName, FieldList, szReturnString);
                        szStringHolder = enc.GetString(szReturnString);
                        szStringHolder = szStringHolder.Substring(0, szStringHolder.IndexOf("\0"));
                        switch (inputTable.Columns[i].DataType.ToString())
                        {
                            case "System.String":
                                inputTable.Rows[0][i] = szStringHolder;
                                break;
                            case "System.Int32":
                                try
                                {
                                    inputTable.Rows[0][i] = System.Convert.ToInt32(szStringHolder);
                                }
                                catch
                                {
                                    inputTable.Rows[0][i] = DBNull.Value;
                                }
                                break;
                            case "System.Decimal":
                                try
                                {
                                    inputTable.Rows[0][i] = System.Convert.ToDecimal(szStringHolder);
                                }
                                catch
                                {
                                    inputTable.Rows[0][i] = DBNull.Value;
                                }
                                break;
                            case "System.DateTime":
                                try
                                {
                                    if (szStringHolder == "0000/00/00")
                                    {
                                        inputTable.Rows[0][i] = DBNull.Value;
                                    }
                                    else
                                    {
                                        inputTable.Rows[0][i] = System.Convert.ToDateTime(szStringHolder);
                                    }
                                }
                                catch
                                {
                                    inputTable.Rows[0][i] = DBNull.Value;
                                }
                                break;
                        }
                    }
                }
                // Only a file opened by this call is closed and its session ended.
                if (openTable)
                {
                    retVal = Powerflex.PclClose(fileHandle);
                    if (retVal != 0)
                    {
                        throw new Exception(NexusTables.PFXError[retVal]);
                    }
                    Powerflex.PclExit();
                }
            }
            return bReturnRows;
        }

        /// <summary>
        /// Looks up one record from comma-separated key names and values and appends it to
        /// returnTable when found. It returns the same table, with no row added when nothing
        /// matches.
        /// </summary>
        public static DataTable ReadRecord(string tableName, string FieldsToSeed, string FieldsToSeedValues, string indexToUse, string indexOperator, DataTable returnTable)
        {
            indexToUse = indexToUse.ToUpper();
            indexOperator = indexOperator.ToUpper();
            // Field names are uppercased and trimmed, while values are only trimmed, so string
            // keys keep their case.
            FieldsToSeed = FieldsToSeed.ToUpper();
            char[] delimiter = new char[] { ',' };
            // Empty names are dropped, but empty values are kept, so the two lists can drift
            // apart. For example, names "A,,B" with values "1,2,3" pair A with 1 and B with 2.
            string[] fieldNames = FieldsToSeed.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
            string[] fieldValues = FieldsToSeedValues.Split(delimiter);
            tableName = tableName.ToLower().Trim();
            // Having more names than values makes the index go past the end of fieldValues, which
            // throws.
            for (int i = 0; i <= fieldNames.GetUpperBound(0); i++)
            {
                fieldNames[i] = fieldNames[i].Trim();
            }
            for (int i = 0; i <= fieldValues.GetUpperBound(0); i++)
            {
                fieldValues[i] = fieldValues[i].Trim();
            }
            // Under SQL, each seed value is converted to its column's type in a one-row clone
            // before the lookup.
            if (useSql)
            {
                DataTable dt = new DataTable();
                if (!(DsDataDictionary.Tables.Contains(tableName)))
                {
                    dt = GetTableStructure(tableName, dt);
                }
                else
                {
                    dt = DsDataDictionary.Tables[tableName].Clone();
                }
                DataRow newRow = dt.NewRow();
                dt.Rows.Add(newRow);
                // Each field name must be a column of the cached schema, or the column lookup
                // throws.
                for (int i = 0; i <= fieldNames.GetUpperBound(0); i++)
                {
                    switch (dt.Columns[fieldNames[i]].DataType.ToString())
                    {
                        case "System.String":
                            dt.Rows[0][fieldNames[i]] = fieldValues[i];
                            break;
                        case "System.Int32":
                            try
                            {
                                dt.Rows[0][fieldNames[i]] = System.Convert.ToInt32(fieldValues[i]);
                            }
                            catch
                            {
                                dt.Rows[0][fieldNames[i]] = DBNull.Value;
                            }
                            break;
                        case "System.Decimal":
                            try
                            {
                                dt.Rows[0][fieldNames[i]] = System.Convert.ToDecimal(fieldValues[i]);
                            }
                            catch
                            {
                                dt.Rows[0][fieldNames[i]] = DBNull.Value;
                            }
                            break;
                        case "System.DateTime":
                            try
                            {
                                if (fieldValues[i] == "0000/00/00")
                                {
                                    dt.Rows[0][fieldNames[i]] = DBNull.Value;
                                }
                                else
                                {
                                    DateTime sqlIndate = System.Convert.ToDateTime(fieldValues[i]);
                                    // Dates before sqlMinDate (1753/01/01) are sent as DBNull, as
                                    // are "0000/00/00" and text that cannot be parsed.
                                    if (sqlIndate < sqlMinDate)
                                    {
                                        dt.Rows[0][fieldNames[i]] = DBNull.Value;
                                    }
                                    else
                                    {
                                        dt.Rows[0][fieldNames[i]] = sqlIndate;
                                    }
                                }
                            }
                            catch
                            {
                                dt.Rows[0][fieldNames[i]] = DBNull.Value;
                            }
                            break;
                    }
                }
                // Only the columns shared by the lookup table and returnTable are copied into the
                // new last row.
                if (DordaRia.SqlGetRecord(ref dt, indexOperator, System.Convert.ToInt32(System.Enum.Parse(typeof(Index), indexToUse.Trim()))))
                {
                    DataRow newReturnRow = returnTable.NewRow();
                    returnTable.Rows.Add(newReturnRow);
                    for (int i = 0; i < returnTable.Columns.Count; i++)
                    {
                        if (dt.Columns.Contains(returnTable.Columns[i].ColumnName))
                        {
                            returnTable.Rows[returnTable.Rows.Count - 1][i] = dt.Rows[0][returnTable.Columns[i].ColumnName];
                        }
                    }
                }
                return returnTable;
            }
            string szStringHolder = "";
            int retVal = 0;
            int iFileHandle = 0;
            byte[] szReturnString = new byte[16384];
            bool openTable = false;
            //Check and build data dictionary if needed
            if (FieldList.Get(tableName + "_RECNUM") == null)
            {
                if (SNexusLocation == "")
                {
                    SNexusLocation = GetNexusLocation();
                }
                BuildDataDictionary(SNexusLocation, DsDataDictionary, FieldList, tableName);
            }
            //Open the file and seed it for the find
            retVal = Powerflex.PclRegister(System.Text.Encoding.ASCII.GetBytes("EXAMPLE LICENSEE"), System.Text.Encoding.ASCII.GetBytes("PFX-LICENSE-KEY-PLACEHOLDER"));
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            // The table's file number, used for the allocation and for the close below.
            short fileHandle = System.Convert.ToInt16(System.Convert.ToInt32(FieldList.Get(tableName)) / Powerflex.MAXFIELD);
            retVal = Powerflex.PclSetConfig(Powerflex.CFG_DATAPATH, System.Text.Encoding.ASCII.GetBytes(SNexusLocation));
            iFileHandle = Powerflex.PclAllocFile(fileHandle);
            if (!Powerflex.PclIsOpen(iFileHandle))
            {
                openTable = true;
                // Opened read-only if not already open. Otherwise the caller's open file is used
                // as it is.
                retVal = Powerflex.PclOpen(iFileHandle, System.Text.Encoding.ASCII.GetBytes(tableName), Powerflex.ETECHREADONLY);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
            }
            retVal = 0;
            Powerflex.PclClear(iFileHandle);
            if (retVal != 0)
            {
                throw new Exception(NexusTables.PFXError[retVal]);
            }
            // Only the named fields are seeded; the rest of the key buffer stays as PclClear left
            // it.
            for (int i = 0; i <= fieldNames.GetUpperBound(0); i++)
            {
                // Put results are not checked, so a name missing from FieldList does not stop the
                // lookup.
                retVal = Powerflex.PclPutFieldByName(tableName + "_" + fieldNames[i], FieldList, System.Text.Encoding.ASCII.GetBytes(fieldValues[i]));
            }
            // The operator and index are converted from names to enum integers, as in the other
            // ReadRecord overload.
            retVal = Powerflex.PclFind(iFileHandle, System.Convert.ToInt32(System.Enum.Parse(typeof(IndexOperator), indexOperator.Trim())), System.Convert.ToInt32(System.Enum.Parse(typeof(Index), indexToUse.Trim())));
            if (retVal == 0)
            {
                // The found record is built in a detached row and added only after every column
                // has been converted.
                DataRow newReturnRow = returnTable.NewRow();
                for (int i = 0; i < returnTable.Columns.Count; i++)
                {
                    retVal = Powerflex.PclGetFieldByName(tableName + "_" + returnTable.Columns[i].ColumnName, FieldList, szReturnString);
                    szStringHolder = Encoding.ASCII.GetString(szReturnString);
                    szStringHolder = szStringHolder.Substring(0, szStringHolder.IndexOf("\0"));
                    switch (returnTable.Columns[i].DataType.ToString())
                    {
                        case "System.String":
                            newReturnRow[i] = szStringHolder;
                            break;
                        case "System.Int32":
                            try
                            {
                                newReturnRow[i] = System.Convert.ToInt32(szStringHolder);
                            }
                            catch
                            {
                                newReturnRow[i] = DBNull.Value;
                            }
                            break;
                        case "System.Decimal":
                            try
                            {
                                newReturnRow[i] = System.Convert.ToDecimal(szStringHolder);
                            }
                            catch
                            {
                                newReturnRow[i] = DBNull.Value;
                            }
                            break;
                        case "System.DateTime":
                            try
                            {
                                if (szStringHolder == "0000/00/00")
                                {
                                    newReturnRow[i] = DBNull.Value;
                                }
                                else
                                {
                                    newReturnRow[i] = System.Convert.ToDateTime(szStringHolder);
                                }
                            }
                            catch
                            {
                                newReturnRow[i] = DBNull.Value;
                            }
                            break;
                    }
                }
                // Appends the record after any rows returnTable already holds.
                returnTable.Rows.Add(newReturnRow);
            }
            // A file opened by this call is closed and the session ended; one opened by the caller
            // stays open.
            if (openTable)
            {
                retVal = Powerflex.PclClose(fileHandle);
                if (retVal != 0)
                {
                    throw new Exception(NexusTables.PFXError[retVal]);
                }
                Powerflex.PclExit();
            }
            return returnTable;
        }

        public static DataTable GetPFlexRecords(string tableName, string constraintFields, string constraintValues,
        string

        indexToUse, DataTable returnTable)
            {
                // With no upper values and no where clause, the scan returns only records whose
                // seeded fields equal constraintValues. Empty fields and values return every
                // record in index order.
                return GetPFlexRecords(tableName, constraintFields, constraintValues, "", indexToUse, "", returnTable);
            }
            //		Added for the report engine. Has a where constraint string that may contain exploded select code;
            //		EXAMPLE: "GL_ACCOUNTS_IS_BS_TAG = 'Balance Sheet' OR GL_ACCOUNTS_IS_BS_TAG = 'Assets' OR GL_ACCOUNTS_IS_BS_TAG = 'Liabilities' AND GL_HISTORY_ACCOUNT_NUMBER like '1007-0-000%'";
            public static DataTable GetPFlexRecords(string tableName, string FieldsToSeed, string FieldsToSeedLowerValues, string

            FieldsToSeedUpperValues, string indexToUse, string whereConstraint, DataTable returnTable)

            {
                // Scans records along indexToUse, starting at the lower seed values. In exact
                // mode, with no upper values, it stops at the first record whose seeded fields
                // differ. In range mode it stops at the first record above the upper values. Rows
                // pass the where filter and are sorted by column 1, or column 0 if that is the
                // only column, into a new table.
                int retVal = 0;
                int iFileHandle = 0;
                bool endOfFile = true;
                string szStringHolder = "";
                bool returnSets = true;
                int returnIndex = 0;
                bool checkReturn = false;
                bool openTable = false;
                byte[] szReturnString = new byte[16384];
                string sTmpString = string.Empty;
                char[] delimiter = new char[] { ',' };
                indexToUse = indexToUse.ToUpper();
                FieldsToSeed = FieldsToSeed.ToUpper();
                // Empty names are removed but empty values kept, so name and value positions must
                // line up exactly.
                string[] fieldNames = FieldsToSeed.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                string[] fieldLowerValues = FieldsToSeedLowerValues.Split(delimiter);
                string[] fieldUpperValues = FieldsToSeedUpperValues.Split(delimiter);
                tableName = tableName.ToLower().Trim();
                // The dictionary is built on demand, and the exact-match and range checks below
                // read column types from it.
                if (FieldList.Get(tableName + "_RECNUM") == null)
                {
                    if (SNexusLocation == "")
                    {
                        SNexusLocation = GetNexusLocation();
                    }
                    BuildDataDictionary(SNexusLocation, DsDataDictionary, FieldList, tableName);
                }
                for (int i = 0; i <= fieldNames.GetUpperBound(0); i++)
                {
                    fieldNames[i] = fieldNames[i].Trim();
                }
                for (int i = 0; i <= fieldLowerValues.GetUpperBound(0); i++)
                {
                    fieldLowerValues[i] = fieldLowerValues[i].Trim();
                }
                for (int i = 0; i <= fieldUpperValues.GetUpperBound(0); i++)
                {
                    fieldUpperValues[i] = fieldUpperValues[i].Trim();
                }
                //Field selection and table open - Generic code
                //See if they should use SQL
                if (useSql)
                {
                    // DordaRia's cached table number, used after each row to check
                    // NexusTableSystemTable.
                    int tableLoc = DordaRia.GetCachedTableNumber(tableName);
                    // The SQL path starts from an empty returnTable. The Powerflex path does not
                    // clear it, and rows already there go through the final filter and sort too.
                    returnTable.Clear();
                    // The cached schema must already exist, since this indexer returns null for an
                    // unknown table.
                    DataTable dt = DsDataDictionary.Tables[tableName].Clone();
                    DataRow newRow = dt.NewRow();
                    dt.Rows.Add(newRow);
                    // Lower values are converted into the seed row. Int32 or Decimal values that
                    // cannot be parsed become DBNull.
                    for (int i = 0; i <= fieldNames.GetUpperBound(0); i++)
                    {
                        switch (dt.Columns[fieldNames[i]].DataType.ToString())
                        {
                            case "System.String":
                                dt.Rows[0][fieldNames[i]] = fieldLowerValues[i];
                                break;
                            case "System.Int32":
                                try
                                {
                                    dt.Rows[0][fieldNames[i]] = System.Convert.ToInt32(fieldLowerValues[i]);
                                }
                                catch
                                {
                                    dt.Rows[0][fieldNames[i]] = DBNull.Value;
                                }
                                break;
                            case "System.Decimal":
                                try
                                {
                                    dt.Rows[0][fieldNames[i]] = System.Convert.ToDecimal(fieldLowerValues[i]);
                                }
                                catch
                                {
                                    dt.Rows[0][fieldNames[i]] = DBNull.Value;
                                }
                                break;
                            case "System.DateTime":
                                try
                                {
                                    if (fieldLowerValues[i] == "0000/00/00")
                                    {
                                        dt.Rows[0][fieldNames[i]] = DBNull.Value;
                                    }
                                    else
                                    {
                                        dt.Rows[0][fieldNames[i]] = System.Convert.ToDateTime(fieldLowerValues[i]);
                                    }
                                }
                                catch
                                {
                                    dt.Rows[0][fieldNames[i]] = DBNull.Value;
                                }
                                break;
                        }
                    }
                    // The first fetch is the first record at or after the seeded key.
                    endOfFile = DordaRia.SqlGetRecord(ref dt, "GE", System.Convert.ToInt32(System.Enum.Parse(typeof(Index), indexToUse.Trim())));
                    // endOfFile is true while SqlGetRecord keeps returning a record; returnSets
                    // turns false as soon as a record falls outside the requested set.
                    while (endOfFile & returnSets)
                    {
                        checkReturn = true;
                        for (int i = 0; i <= fieldNames.GetUpperBound(0); i++)
                        {
                            if (fieldNames[i].Trim() != "")
                            {
                                // An empty upper list selects exact mode: every seeded field must
                                // equal its lower value, and the first mismatch ends the whole
                                // scan.
                                if (FieldsToSeedUpperValues.Trim().Length == 0)
                                {
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.Decimal")
                                    {
                                        // A lower value that cannot be parsed for a numeric column
                                        // throws here, because this comparison is not wrapped in a
                                        // try block.
                                        if (System.Convert.ToDecimal(fieldLowerValues[i]) != System.Convert.ToDecimal(dt.Rows[0][fieldNames[i]]))
                                        {
                                            returnSets = false;
                                        }
                                    }
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.Int32")
                                    {
                                        if (System.Convert.ToInt32(fieldLowerValues[i]) != System.Convert.ToInt32(dt.Rows[0][fieldNames[i]]))
                                        {
                                            returnSets = false;
                                        }
                                    }
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.String")
                                    {

                                        // Strings are compared untrimmed and case-sensitively
                                        // against the stored value.
                                        if (fieldLowerValues[i] != dt.Rows[0][fieldNames[i]].ToString())
                                        {
                                            returnSets = false;
                                        }

                                    }
                                    // A null date matches only the lower value "0000/00/00". Other
                                    // dates are compared in InternationalDate form, so lower
                                    // values must be written as yyyy/MM/dd.
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.DateTime")
                                    {
                                        if (dt.Rows[0][fieldNames[i]] == System.DBNull.Value)
                                        {
                                            if (fieldLowerValues[i] != "0000/00/00")
                                            {
                                                returnSets = false;
                                            }
                                        }
                                        else if (fieldLowerValues[i] != InternationalDate(System.Convert.ToDateTime(dt.Rows[0][fieldNames[i]])))
                                        {
                                            returnSets = false;
                                        }
                                    }
                                }
                                else if (checkReturn)
                                {
                                    // Range mode compares the fields left to right like a
                                    // composite key. For upper values "1000,12", a record with
                                    // (999, 50) passes because 999 < 1000 stops the checks, (1000,
                                    // 12) passes, and (1000, 13) ends the scan.
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.Decimal")
                                    {
                                        // CompareTo gives positive when the record is above the
                                        // upper bound, which ends the scan. Negative accepts the
                                        // record without checking the later fields.
                                        retVal = (System.Convert.ToDecimal(dt.Rows[0][fieldNames[i]])).CompareTo(System.Convert.ToDecimal(fieldUpperValues[i]));
                                        if (retVal > 0)
                                        {
                                            checkReturn = false;
                                            returnSets = false;
                                        }
                                        else if (retVal < 0)
                                        {
                                            checkReturn = false;
                                        }
                                    }
                                    if ((DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.Int32"))
                                    {
                                        if (System.Convert.ToInt32(dt.Rows[0][fieldNames[i]]) > System.Convert.ToInt32(fieldUpperValues[i]))
                                        {
                                            checkReturn = false;
                                            returnSets = false;
                                        }
                                        else if (System.Convert.ToInt32(dt.Rows[0][fieldNames[i]]) < System.Convert.ToInt32(fieldUpperValues[i]))
                                        {
                                            checkReturn = false;
                                        }
                                    }
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.String")
                                    {
                                        // The record's string is trimmed before an
                                        // ordinal-insensitive, culture-aware CompareTo with the
                                        // upper value.
                                        retVal = ((dt.Rows[0][fieldNames[i]].ToString()).Trim()).CompareTo(fieldUpperValues[i]);
                                        if (retVal > 0)
                                        {
                                            checkReturn = false;
                                            returnSets = false;
                                        }
                                        else if (retVal < 0)
                                        {
                                            checkReturn = false;
                                        }
                                    }
                                    // Dates are compared as yyyy/MM/dd text, and a null date
                                    // compares as "0000/00/00".
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.DateTime")
                                    {
                                        if (dt.Rows[0][fieldNames[i]] == System.DBNull.Value)
                                        {
                                            sTmpString = "0000/00/00";
                                        }
                                        else
                                        {
                                            sTmpString = InternationalDate(System.Convert.ToDateTime(dt.Rows[0][fieldNames[i]]));
                                        }
                                        retVal = sTmpString.CompareTo(fieldUpperValues[i]);
                                        if (retVal > 0)
                                        {
                                            checkReturn = false;
                                            returnSets = false;
                                        }
                                        else if (retVal < 0)
                                        {
                                            checkReturn = false;
                                        }
                                    }
                                }
                            }
                        }
                        // Records are copied only while both flags hold. Only columns that exist
                        // in both tables are filled.
                        if (endOfFile & returnSets)
                        {
                            DataRow newReturnRow = returnTable.NewRow();
                            returnTable.Rows.Add(newReturnRow);
                            for (int i = 0; i < returnTable.Columns.Count; i++)
                            {
                                if (dt.Columns.Contains(returnTable.Columns[i].ColumnName))
                                {
                                    returnTable.Rows[returnTable.Rows.Count - 1][i] = dt.Rows[0][returnTable.Columns[i].ColumnName];
                                }
                            }
                        }
                        // When DordaRia.NexusTableSystemTable flags this table with a positive
                        // value, only the first record is returned; otherwise the scan moves to
                        // the next record.
                        if (DordaRia.NexusTableSystemTable[tableLoc] <= 0)
                        {
                            endOfFile = DordaRia.SqlGetRecord(ref dt, "GT", System.Convert.ToInt32(System.Enum.Parse(typeof(Index), indexToUse.Trim())));
                        }
                        else
                        {
                            endOfFile = false;
                        }
                    }
                }
                else
                {
                    returnIndex =

                        0;
                    // Register, data-path and open results on this path are not checked. A failure
                    // shows up as a failed find and an empty result.
                    retVal = Powerflex.PclRegister(System.Text.Encoding.ASCII.GetBytes("EXAMPLE LICENSEE"), System.Text.Encoding.ASCII.GetBytes("PFX-LICENSE-KEY-PLACEHOLDER"));
                    // The table's file number from FieldList, also used for the close at the end.
                    short fileHandle = System.Convert.ToInt16(System.Convert.ToInt32(FieldList.Get(tableName)) / Powerflex.MAXFIELD);
                    retVal = Powerflex.PclSetConfig(Powerflex.CFG_DATAPATH, System.Text.Encoding.ASCII.GetBytes(SNexusLocation));
                    iFileHandle = Powerflex.PclAllocFile(fileHandle);
                    if (!Powerflex.PclIsOpen(iFileHandle))
                    {

                        openTable = true;
                        // The scan opens the file read-only when it is not already open.
                        retVal = Powerflex.PclOpen(iFileHandle, System.Text.Encoding.ASCII.GetBytes(tableName), Powerflex.ETECHREADONLY);
                    }
                    retVal = 0;
                    Powerflex.PclClear(iFileHandle);
                    // Only the lower values are seeded. The upper values are used only in the
                    // comparisons inside the loop.
                    for (int i = 0; i <= fieldNames.GetUpperBound(0); i++)
                    {
                        retVal = Powerflex.PclPutFieldByName(tableName + "_" + fieldNames[i], FieldList, System.Text.Encoding.ASCII

                            .GetBytes(fieldLowerValues[i]));
                    }
                    // Enum.Parse accepts the numeric string and turns it into an IndexOperator
                    // value for the first find from the seeded key.
                    retVal = Powerflex.PclFind(iFileHandle, System.Convert.ToInt32(System.Enum.Parse(typeof(IndexOperator), "6")),
                    System.Convert.ToInt32(System.Enum.Parse(typeof(Index), indexToUse.Trim())));
                    // The loop continues while the last Powerflex call returned 0 and the current
                    // record is still inside the requested set.
                    while (retVal == 0 & returnSets)
                    {
                        checkReturn = true;
                        for (int i = 0; i <= fieldNames.GetUpperBound(0); i++)
                        {
                            if (fieldNames[i].Trim() != "")
                            {
                                // Each seeded field is read back from the current record and cut
                                // at its first NUL for comparison.
                                retVal = Powerflex.PclGetFieldByName(tableName + "_" + fieldNames[i], FieldList, szReturnString);
                                szStringHolder = enc.GetString(szReturnString);
                                szStringHolder = szStringHolder.Substring(0, szStringHolder.IndexOf("\0"));
                                // Exact mode works as on the SQL path, but the comparisons use the
                                // raw stored text.
                                if (FieldsToSeedUpperValues.Trim().Length == 0)
                                {
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.Decimal")
                                    {
                                        if (System.Convert.ToDecimal(fieldLowerValues[i]) != System.Convert.ToDecimal(szStringHolder))
                                        {
                                            returnSets = false;
                                        }
                                    }
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.Int32")
                                    {
                                        if (System.Convert.ToInt32(fieldLowerValues[i]) != System.Convert.ToInt32(szStringHolder))
                                        {
                                            returnSets = false;
                                        }
                                    }
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.String")
                                    {
                                        if (fieldLowerValues[i] != szStringHolder)
                                        {
                                            returnSets = false;
                                        }
                                    }
                                    // Dates are compared as stored text, so lower values must
                                    // match the stored form, such as "2024/03/05".
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.DateTime")
                                    {
                                        if (fieldLowerValues[i] != szStringHolder)
                                        {
                                            returnSets = false;
                                        }
                                    }
                                }
                                else if (checkReturn)
                                {
                                    // Range checks mirror the SQL path. The first field above its
                                    // bound ends the scan, and the first field below its bound
                                    // accepts the record without checking later fields.
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.Decimal")
                                    {
                                        retVal = (System.Convert.ToDecimal(szStringHolder)).CompareTo(System.Convert.ToDecimal(fieldUpperValues[i]));
                                        if (retVal > 0)
                                        {
                                            checkReturn = false;
                                            returnSets

                                                = false;
                                        }
                                        else if (retVal < 0)
                                        {
                                            checkReturn = false;
                                        }
                                    }
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.Int32")
                                    {
                                        if (System.Convert.ToInt32(szStringHolder) > System.Convert.ToInt32(fieldUpperValues[i]))
                                        {
                                            checkReturn = false;
                                            returnSets = false;
                                        }
                                        else if (System.Convert.ToInt32(szStringHolder) < System.Convert.ToInt32(fieldUpperValues[i]))
                                        {
                                            checkReturn = false;
                                        }
                                    }
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.String")
                                    {
                                        // Stored text is compared untrimmed against the trimmed
                                        // upper value.
                                        retVal = szStringHolder.CompareTo(fieldUpperValues[i]);
                                        if (retVal > 0)
                                        {
                                            checkReturn = false;
                                            returnSets

                                                = false;
                                        }
                                        else if (retVal < 0)
                                        {
                                            checkReturn = false;
                                        }
                                    }
                                    if (DsDataDictionary.Tables[tableName].Columns[fieldNames[i]].DataType.FullName == "System.DateTime")
                                    {
                                        retVal = szStringHolder.CompareTo(fieldUpperValues[i]);
                                        if (retVal > 0)
                                        {
                                            checkReturn = false;
                                            returnSets

                                                = false;
                                        }
                                        else if (retVal < 0)
                                        {
                                            checkReturn = false;
                                        }
                                    }
                                }
                            }
                        }
                        // An accepted record becomes a new row. Columns missing from the
                        // dictionary schema stay at their defaults.
                        if (returnSets)
                        {
                            DataRow newReturnRow = returnTable.NewRow();
                            for (int i = 0; i < returnTable.Columns.Count; i++)
                            {
                                // Each returned column is fetched by name and converted with the
                                // same rules as ReadRecord.
                                if (DsDataDictionary.Tables[tableName].Columns.Contains(returnTable.Columns[i].ColumnName))
                                {
                                    retVal = Powerflex.PclGetFieldByName(tableName + "_" + returnTable.Columns[i].ColumnName, FieldList, szReturnString);
                                    szStringHolder = enc.GetString(szReturnString);
                                    szStringHolder = szStringHolder.Substring(0, szStringHolder.IndexOf("\0"));
                                    switch (returnTable.Columns[i].DataType.ToString())
                                    {
                                        case "System.String":
                                            newReturnRow[i] = szStringHolder;
                                            break;
                                        case "System.Int32":
                                            try
                                            {
                                                newReturnRow[i] = System.Convert.ToInt32(szStringHolder);
                                            }
                                            catch
                                            {
                                                newReturnRow[i] = DBNull.Value;
                                            }
                                            break;
                                        case "System.Decimal":
                                            try
                                            {
                                                newReturnRow[i] = System.Convert.ToDecimal(szStringHolder);
                                            }
                                            catch
                                            {
                                                newReturnRow[i] = DBNull.Value;
                                            }
                                            break;
                                        case "System.DateTime":
                                            try
                                            {
                                                if (szStringHolder == "0000/00/00")
                                                {
                                                    newReturnRow[i] = DBNull.Value;
                                                }
                                                else
                                                {
                                                    newReturnRow[i] = System.Convert.ToDateTime(szStringHolder);
                                                }
                                            }
                                            catch
                                            {
                                                newReturnRow[i] = DBNull.Value;
                                            }
                                            break;
                                    }
                                }
                            }
                            returnTable.Rows.Add(newReturnRow);
                            // A second numeric IndexOperator value drives each following find. A
                            // nonzero result ends the loop.
                            retVal = Powerflex.PclFind(iFileHandle, System.Convert.ToInt32(System.Enum.Parse(typeof(IndexOperator), "5")),
                            System.Convert.ToInt32(System.Enum.Parse(typeof(Index), indexToUse.Trim())));
                        }
                    }
                    // Only a file opened by this scan is closed, using its file number.
                    if (openTable)
                    {
                        retVal = Powerflex.PclClose(fileHandle);
                        Powerflex.PclExit();
                    }
                    // Rows gathered on the Powerflex path are accepted before sorting.
                    returnTable.AcceptChanges();
                }
                //'Sort the table
                DataTable new_returnTable = returnTable.Clone();
                returnIndex = 0;
                // Sorting uses column 1 when there is more than one column. A one-column table
                // sorts by column 0, which avoids a missing column 1.
                if (returnTable.Columns.Count > 1)
                {
                    returnIndex = 1;
                }
                // make sure a column exists if there is only one column then column index 1 will not exist and the sort will fail ...
                DataRow[] sortedRows = returnTable.Select(whereConstraint, returnTable.Columns[returnIndex].ColumnName + " asc");
                // Select applies whereConstraint as a DataTable filter expression, and an empty
                // string keeps every row. Only the matching rows are imported, in sorted order,
                // into the clone.
                foreach (DataRow sortRow in sortedRows)
                {
                    new_returnTable.ImportRow(sortRow);
                }
                new_returnTable.EndLoadData();
                // Returns the new sorted table; the returnTable argument keeps the unsorted rows.
                return new_returnTable;
            }
            /// <summary>
            /// Put a Datatable to the DAT file
            /// </summary>
            /// <param name="dtinputDatatable"></param>
            /// <param name="nexusDataPath"></param>
            /// <returns>Converts the datatable and returns a status string OK for successfull or an error
            /// message</returns>
            public static string PutDataTableToDAT(DataTable dtinputDatatable, string nexusDataPath)

            {
                // Sets the shared location for this and all later calls before writing.
                SNexusLocation = nexusDataPath;
                return putDataTableToDAT(dtinputDatatable);
            }

            /// <summary>
            /// Writes every row, adding a record for RECNUM 0 and changing the record otherwise. It
            /// returns "OK", or a message naming the failed step instead of throwing. It locks and
            /// unlocks around each add or change, and unlike SaveRecord it does not write new
            /// record numbers back.
            /// </summary>
            private static string putDataTableToDAT(DataTable dtinputDatatable)

            {

                DateTime dtIndate;
                string countString = "";
                int iFileHandle = 0;
                bool recordExists = false;
                int retVal = 0;
                bool openTable = false;
                int mode = 0;
                if (SNexusLocation == "")
                {
                    SNexusLocation = GetNexusLocation();
                }
                string tableName = dtinputDatatable.TableName.Trim().ToLower();
                BuildDataDictionary(SNexusLocation, DsDataDictionary, FieldList, tableName);
                // Under SQL, each row is imported into a one-row clone and saved on its own; the
                // clone is cleared before the next row.
                if (useSql)
                {
                    DataTable dt = dtinputDatatable.Clone();
                    dt.TableName = tableName;
                    for (int i = 0; i < dtinputDatatable.Rows.Count; i++)
                    {
                        dt.ImportRow(dtinputDatatable.Rows[i]);
                        DordaRia.SqlPutRecord(ref dt);
                        dt.Clear();
                    }
                    return "OK";
                }
                else
                {
                    short fileHandle = System.Convert.ToInt16(System.Convert.ToInt32(FieldList.Get(tableName)) / Powerflex.MAXFIELD);
                    // A table missing from FieldList gives file number 0 and an error string.
                    if (fileHandle == 0)
                    {
                        return "Error Obtaining File Handle for table : " + tableName + " in putDataTableToDAT.";
                    }
                    retVal = Powerflex.PclRegister(System.Text.Encoding.ASCII.GetBytes("EXAMPLE LICENSEE"), System.Text.Encoding.ASCII.GetBytes("PFX-LICENSE-KEY-PLACEHOLDER"));
                    if (retVal != 0)
                    {
                        return "Error Registering Powerflex CLib for table : " + tableName + " in putDataTableToDAT.";
                    }
                    retVal = Powerflex.PclSetConfig(Powerflex.CFG_DATAPATH, System.Text.Encoding.ASCII.GetBytes(SNexusLocation));
                    if (retVal != 0)
                    {
                        return "Error Getting/Setting PFX.INI path for table : " + tableName + " in putDataTableToDAT.";
                    }
                    iFileHandle = Powerflex.PclAllocFile(fileHandle);
                    if (retVal != 0)
                    {
                        return "Error Allocating File Handle for table : " + tableName + " in putDataTableToDAT.";
                    }
                    // A file opened here is left in the mode PclOpen gives. An already-open file
                    // has its mode saved, switched to 0x80 for the writes, and restored
                    // afterwards.
                    if (!Powerflex.PclIsOpen(iFileHandle))
                    {
                        openTable = true;
                        retVal = Powerflex.PclOpen(iFileHandle, System.Text.Encoding.ASCII.GetBytes(tableName), Powerflex.OMSEQUENTIAL);
                    }
                    else
                    {
                        mode = Powerflex.PclGetMode(iFileHandle);
                        retVal = Powerflex.PclSetMode(iFileHandle, 0x80);
                        if (retVal != 0)
                        {
                            return "Error Setting File mode : " + tableName + " in putDataTableToDAT.  Error : " + NexusTables.PFXError[retVal];
                        }
                    }
                    retVal = 0;
                    retVal = Powerflex.PclClear(iFileHandle);
                    if (retVal != 0)
                    {
                        return "Error Clearing Powerflex table buffer : " + tableName + " in putDataTableToDAT.";
                    }
                    // Rows are written in order. An error string is returned at the failing row,
                    // and earlier rows stay written.
                    for (int i = 0; i < dtinputDatatable.Rows.Count; i++)
                    {
                        try
                        {
                            // RECNUM must exist and be non-null. Zero adds a record; any other
                            // value changes an existing one.
                            recordExists = System.Convert.ToInt32(dtinputDatatable.Rows[i]["RECNUM"]) != 0;
                        }
                        catch
                        {
                            return "Error no RECNUM column exists in the table passed in : " + tableName + " in putDataTableToDAT.";
                        }
                        retVal = Powerflex.PclClear(iFileHandle);
                        if (retVal != 0)
                        {
                            return "Error Clearing Powerflex table buffer : " + tableName + " in putDataTableToDAT.";
                        }
                        // For a change, the key from column 0 must find the record on INDEX_RECNUM
                        // before the fields are written.
                        if (recordExists)
                        {
                            retVal = Powerflex.PclPutFieldByName(tableName.ToLower() + "_" + dtinputDatatable.Columns[0].ColumnName,
                            FieldList, System.Text.Encoding.ASCII.GetBytes(dtinputDatatable.Rows[i][0].ToString()));
                            if (retVal != 0)
                            {
                                return "Error PclPutFieldByName : " + tableName + " in putDataTableToDAT. Column Name : " + dtinputDatatable.Columns[0].ColumnName + "Error : " + NexusTables.PFXError[retVal];
                            }
                            retVal = Powerflex.PclFind(iFileHandle, Powerflex.EQ, Powerflex.INDEX_RECNUM);
                            if (retVal != 0)

                            {
                                return "Error Performing Find on : " + tableName + " in putDataTableToDAT. Column Name : " + dtinputDatatable.Columns[0].ColumnName + "Error : " + NexusTables.PFXError[retVal];
                            }
                        }
                        // Same field rules as SaveRecord: columns at a multiple of MAXFIELD are
                        // skipped, and null dates are not written.
                        for (int j = 1; j < dtinputDatatable.Columns.Count; j++)
                        {
                            if (System.Convert.ToInt32(FieldList.Get(tableName + "_" + dtinputDatatable.Columns[j].ColumnName)) % Powerflex.MAXFIELD != 0)
                            {
                                if (dtinputDatatable.Columns[j].DataType == typeof(DateTime))
                                {
                                    if (dtinputDatatable.Rows[i][j] != System.DBNull.Value)
                                    {
                                        dtIndate = System.Convert.ToDateTime(dtinputDatatable.Rows[i][j]);
                                        countString = dtIndate.Year.ToString() + "/" + dtIndate.Month.ToString().PadLeft(2, '0') + "/" + dtIndate.Day.ToString().PadLeft(2, '0');
                                        retVal = Powerflex.PclPutFieldByName(tableName + "_" + dtinputDatatable.Columns[j].ColumnName, FieldList, System.Text.Encoding.ASCII.GetBytes(countString));
                                        if (retVal != 0)
                                        {
                                            return "Error PclPutFieldByName : " + tableName + " in putDataTableToDAT. Column Name : " + dtinputDatatable.Columns[0].ColumnName + "Error : " + NexusTables.PFXError[retVal];
                                        }
                                    }
                                }
                                else
                                {
                                    retVal = Powerflex.PclPutFieldByName(tableName + "_" + dtinputDatatable.Columns[j].ColumnName, FieldList, System.Text.Encoding.ASCII.GetBytes(dtinputDatatable.Rows[i][j].ToString()));
                                    if (retVal != 0)
                                    {
                                        return "Error PclPutFieldByName : " + tableName + " in putDataTableToDAT. Column Name : " + dtinputDatatable.Columns[0].ColumnName + "Error : " + NexusTables.PFXError[retVal];
                                    }
                                }
                            }
                        }
                        // Each change and each add is wrapped in its own lock and unlock, so
                        // callers do not lock the table first.
                        if (recordExists)
                        {
                            retVal = Powerflex.PclLock(iFileHandle);
                            if (retVal != 0)
                            {
                                return "Error Locking : " + tableName + " in putDataTableToDAT.  Error : " + NexusTables.PFXError[retVal];
                            }
                            retVal = Powerflex.PclChange(iFileHandle);
                            if (retVal != 0)
                            {
                                return "Error Updating : " + tableName + " in putDataTableToDAT.  Error : " + NexusTables.PFXError[retVal] + " Row : " + (i + 1).ToString();
                            }
                            retVal = Powerflex.PclUnlock(iFileHandle);
                            if (retVal != 0)
                            {
                                return "Error Unlocking : " + tableName + " in putDataTableToDAT.  Error : " + NexusTables.PFXError[retVal];
                            }
                        }
                        else
                        {
                            retVal = Powerflex.PclLock(iFileHandle);
                            if (retVal != 0)
                            {
                                return "Error Locking : " + tableName + " in putDataTableToDAT.  Error : " + NexusTables.PFXError[retVal];
                            }
                            retVal = Powerflex.PclAdd(iFileHandle);
                            if (retVal != 0)

                            {
                                return "Error Adding : " + tableName + " in putDataTableToDAT.  Error : " + NexusTables.PFXError[retVal] + " Row : " + (i + 1).ToString();
                            }
                            retVal = Powerflex.PclUnlock(iFileHandle);
                            if (retVal != 0)
                            {
                                return "Error Unlocking : " + tableName + " in putDataTableToDAT.  Error : " + NexusTables.PFXError[retVal];
                            }
                        }
                    }
                    // Close and exit for a file opened here; otherwise the saved mode is restored.
                    if (openTable)
                    {
                        retVal = Powerflex.PclClose(iFileHandle);
                        if (retVal != 0)
                        {
                            return "Error Closing : " + tableName + " in putDataTableToDAT.  Error : " + NexusTables.PFXError[retVal];
                        }
                        Powerflex.PclExit();
                        if (retVal != 0)
                        {
                            return "Error Exiting : " + tableName + " in putDataTableToDAT.  Error : " + NexusTables.PFXError[retVal];
                        }
                    }
                    else
                    {
                        retVal = Powerflex.PclSetMode(iFileHandle, mode);
                        if (retVal != 0)
                        {
                            return "Error Resetting File mode : " + tableName + " in putDataTableToDAT.  Error : " + NexusTables.PFXError[retVal];
                        }
                    }
                    return "OK";
                }
            }

            #endregion

            #region Other Public Methods
            /// <summary>
            /// Fetches one record by number. On the Powerflex path it uses a handle the caller has
            /// already opened, and returns returnTable holding that record or no rows when not
            /// found.
            /// </summary>
            public static DataTable GetRecordByRecnum(string dataPath, DataSet dsDataDictionary, NameValueCollection

            fieldList, string tableName, DataTable returnTable, int iFileHandle, string sRecnum)

            {
                if (useSql)
                {
                    // Under SQL, the record number is seeded into column 0 only when the table is
                    // empty. If returnTable already has rows, its row 0 is the key and sRecnum is
                    // not used.
                    if (returnTable.Rows.Count == 0)
                    {
                        DataRow newRow = returnTable.NewRow();
                        newRow[0] = System.Convert.ToInt32(sRecnum);
                        returnTable.Rows.Add(newRow);
                    }
                    // The SQL lookup uses operator "EQ" and index 0.
                    DordaRia.SqlGetRecord(ref returnTable, "EQ", 0);
                    return returnTable;
                }

                string countString = string.Empty;
                byte[] szStringHolder = new byte[16384];

                // The Powerflex path empties returnTable first, so at most the one found row is
                // returned.
                returnTable.Clear();

                Powerflex.PclClear(iFileHandle);
                // The return codes of the clear, put and get calls here are not checked. Only the
                // find result decides whether a row is added.
                Powerflex.PclPutFieldByName(tableName + "_RECNUM", fieldList, Encoding.ASCII.GetBytes(sRecnum));


                if (Powerflex.PclFind(iFileHandle, Powerflex.EQ, Powerflex.INDEX_RECNUM) == 0)
                {

                    DataRow newRow = returnTable.NewRow();
                    // Values are placed by column position from the dictionary schema, so
                    // returnTable must have the same column order as the cached table.
                    for (int iCol = 0; iCol < dsDataDictionary.Tables[tableName].Columns.Count; iCol++)
                    {
                        Powerflex.PclGetFieldByName(tableName + "_" + dsDataDictionary.Tables[tableName].Columns[iCol].ColumnName, fieldList, szStringHolder);
                        countString = Encoding.ASCII.GetString(szStringHolder);
                        countString = countString.Substring(0, countString.IndexOf("\0"));
                        // Same conversions as ReadRecord: values that cannot be parsed become
                        // DBNull, and "0000/00/00" becomes a null date.
                        switch (dsDataDictionary.Tables[tableName].Columns[iCol].DataType.ToString())
                        {
                            case "System.String":
                                newRow[iCol] = countString;
                                break;
                            case "System.Int32":
                                try
                                {
                                    newRow[iCol] = Convert.ToInt32(countString);
                                }
                                catch
                                {
                                    newRow[iCol] = DBNull.Value;
                                }

                                break;
                            case "System.Decimal":
                                try
                                {
                                    newRow[iCol] = Convert.ToDecimal(countString);
                                }
                                catch
                                {
                                    newRow[iCol] = DBNull.Value;
                                }
                                break;
                            case "System.DateTime":
                                try
                                {
                                    if (countString == "0000/00/00")
                                        newRow[iCol] = DBNull.Value;
                                    else
                                        newRow[iCol] = Convert.ToDateTime(countString);
                                }
                                catch
                                {
                                    newRow[iCol] = DBNull.Value;
                                }
                                break;
                        }
                    }
                    returnTable.Rows.Add(newRow);
                }

                return returnTable;
            }

            /// <summary>
            /// Issues the next document number of type docType from the single sysnums record. It
            /// returns the number held before the increment, zero-padded to the width of the high
            /// limit, and stores the next number, wrapping to the low limit past the high one. For
            /// example, NO 41 and HI 9999 store 42 and return "0041".
            /// </summary>
            public static string GetSystemNumber(string docType)
            {

                DataTable localDT = new DataTable();
                int lastNumber = -1;
                int currentNumber = 0;
                int lowNumber = 0;
                int highNumber = 0;
                // Opening first makes sure the schema and field numbers are cached.
                OpenTable("sysnums");
                localDT = GetTableStructure("sysnums", localDT);
                localDT.Clear();
                // ClearTable gives a blank key row, so the GT read below starts before the first
                // record.
                ClearTable(ref localDT);
                try
                {

                    ReadRecord("GT", ref localDT, "INDEX_0");
                    // RereadTable locks the file and refreshes row 0, so the counter cannot change
                    // before SaveRecord writes it. The lock is released by UnLockTable below.
                    RereadTable(ref localDT);
                    // docType selects the <docType>_NO, _LO and _HI columns. A null or missing
                    // value makes the conversion throw into the catch.
                    lastNumber = System.Convert.ToInt32(localDT.Rows[0][docType + "_NO"]);
                    lowNumber = System.Convert.ToInt32(localDT.Rows[0][docType + "_LO"]);
                    highNumber = System.Convert.ToInt32(localDT.Rows[0][docType + "_HI"]);
                    currentNumber = lastNumber + 1;
                    // Wraps after the high limit. With NO 9999 and HI 9999 the stored value
                    // becomes LO, and "9999" is still returned.
                    if (currentNumber > highNumber)
                    {
                        localDT.Rows[0][docType.ToUpper() + "_NO"] = lowNumber;
                    }
                    else
                    {
                        localDT.Rows[0][docType.ToUpper() + "_NO"] = currentNumber;
                    }
                    // SaveRecord is called with autoLock false because RereadTable already holds
                    // the lock.
                    SaveRecord(ref localDT, false);
                }
                catch
                {
                    // On any failure the lock is released and a generic exception is thrown; the
                    // file is not closed on this path.
                    UnLockTable("sysnums");
                    throw new Exception("Cannot read table sysnums in GetSystemNumber");
                }
                UnLockTable("sysnums");
                CloseTable("sysnums");
                localDT.Dispose();
                if (lastNumber == -1)
                {
                    return "";
                }
                else
                {
                    // Pads to the digit count of the high limit. For example, 7 with HI 999
                    // returns "007".
                    return lastNumber.ToString().PadLeft(highNumber.ToString().Length, '0');
                }
            }


            /// <summary>
            /// Gives back a number issued by GetSystemNumber, but only when it is still the latest
            /// one. The stored counter must equal iSysNum + 1. On success the counter goes down by
            /// one and the method returns true.
            /// </summary>
            public static bool DecSystemNumber(int iSysNum, string docType)
            {
                DataTable localDT = new DataTable();
                bool returnStatus = false;
                int lastNumber = -1;
                OpenTable("sysnums");
                localDT = GetTableStructure("sysnums", localDT);
                localDT.Clear();
                ClearTable(ref localDT);
                // Here a failed read throws instead of returning false.
                if (ReadRecord("GT", ref localDT, "INDEX_0"))
                {
                    RereadTable(ref localDT);
                    lastNumber = System.Convert.ToInt32(localDT.Rows[0][docType + "_NO"]);
                    // Example: "0041" was issued and 42 stored; DecSystemNumber(41, ...) stores 41
                    // again. If another number was taken meanwhile and 43 is stored, nothing
                    // changes and it returns false.
                    if (lastNumber == iSysNum + 1)
                    {
                        lastNumber -= 1;
                        localDT.Rows[0][docType + "_NO"] = lastNumber;
                        SaveRecord(ref localDT, false);
                        returnStatus = true;
                    }
                    else
                    {
                        returnStatus = false;
                    }
                    // The lock from RereadTable is released in both cases before the table is
                    // closed.
                    UnLockTable("sysnums");
                }
                else
                {
                    throw new Exception("Cannot read table sysnums in GetSystemNumber");
                }
                CloseTable("sysnums");
                localDT.Dispose();
                return returnStatus;
            }


            /// <summary>
            /// Issues the next number for a branch. It takes the limits from sysnums and the
            /// counter and prefix from the branch's sysbrnch record. A branch whose OWN_TRAN_NUMS
            /// is not "Y" falls back to GetSystemNumber, whose result has no prefix.
            /// </summary>
            public static string GetBranchNumber(string sBranch, string docType)
            {
                DataTable localSysnumsDT = new DataTable();
                DataTable localSysbrnchDT = new DataTable();
                string prefixCharacter = string.Empty;
                int lastNumber = -1;
                int lowNumber = 0;
                int highNumber = 0;
                OpenTable("sysnums");
                localSysnumsDT = GetTableStructure("sysnums", localSysnumsDT);
                localSysnumsDT.Clear();
                ClearTable(ref localSysnumsDT);
                // sysnums is read without a lock, only to take the low and high limits for
                // docType.
                if (ReadRecord("GT", ref localSysnumsDT, "INDEX_0"))
                {
                    lowNumber = System.Convert.ToInt32(localSysnumsDT.Rows[0][docType + "_LO"]);
                    highNumber = System.Convert.ToInt32(localSysnumsDT.Rows[0][docType + "_HI"]);
                }
                else
                {
                    throw new Exception("Cannot read table sysnums in GetBranchNumber");
                }
                CloseTable("sysnums");
                localSysnumsDT.Dispose();
                OpenTable("sysbrnch");
                localSysbrnchDT = GetTableStructure("sysbrnch", localSysbrnchDT);
                localSysbrnchDT.Clear();
                ClearTable(ref localSysbrnchDT);
                // The branch code goes into the blank key row for an exact read on INDEX_1.
                localSysbrnchDT.Rows[0]["BRANCH"] = sBranch;

                if (ReadRecord("EQ", ref localSysbrnchDT, "INDEX_1"))
                {
                    // Only the exact text "Y" selects the branch's own counter.
                    if (localSysbrnchDT.Rows[0]["OWN_TRAN_NUMS"].ToString() == "Y")
                    {
                        // RereadTable locks sysbrnch before the counter is changed, and
                        // UnLockTable below releases it.
                        RereadTable(ref localSysbrnchDT);
                        lastNumber = System.Convert.ToInt32(localSysbrnchDT.Rows[0][docType.ToUpper() + "_NO"]);
                        prefixCharacter = localSysbrnchDT.Rows[0]["TRANS_PREFIX"].ToString();
                        // Wraps when the counter is at or above the high limit, so NO equal to HI
                        // stores LO and returns HI. GetSystemNumber wraps only above the limit.
                        if (lastNumber >= highNumber)
                        {
                            localSysbrnchDT.Rows[0][docType.ToUpper() + "_NO"] = lowNumber;
                        }
                        else
                        {
                            localSysbrnchDT.Rows[0][docType.ToUpper() + "_NO"] = lastNumber + 1;
                        }
                        // Saved with autoLock false because RereadTable holds the lock.
                        SaveRecord(ref localSysbrnchDT, false);
                        UnLockTable("sysbrnch");
                    }
                    else
                    {
                        CloseTable("sysbrnch");
                        localSysbrnchDT.Dispose();
                        // The branch table is closed before falling back, and the system counter
                        // then issues the number.
                        return GetSystemNumber(docType);
                    }
                }
                else
                {
                    throw new Exception("Cannot read table sysbrnch in GetBranchNumber");
                }
                if (lastNumber == -1)
                {
                    return "";
                }
                else
                {
                    // The trimmed prefix is joined to the padded number. For example, prefix "B ",
                    // NO 7 and HI 999 store 8 and return "B007".
                    return prefixCharacter.Trim() + lastNumber.ToString().PadLeft(highNumber.ToString().Length, '0');
                }
            }


            /// <summary>
            /// Gives back a branch number only when it is the branch's latest: the stored counter
            /// minus 1 must equal the numeric part of sBranchNum. Branches without their own
            /// counter, or numbers that do not match, return false and change nothing.
            /// </summary>
            public static bool DecBranchNumber(string sBranchNum, string sBranch, string docType)
            {
                DataTable localSysbrnchDT = new DataTable();
                bool returnStatus = false;
                string prefixCharacter = string.Empty;
                int lastNumber = -1;
                OpenTable("sysbrnch");
                localSysbrnchDT = GetTableStructure("sysbrnch", localSysbrnchDT);
                // GetTableStructure returns a table with no rows, so ClearTable adds the row that
                // the next line fills.
                ClearTable(ref localSysbrnchDT);
                localSysbrnchDT.Rows[0]["BRANCH"] = sBranch;

                if (ReadRecord("EQ", ref localSysbrnchDT, "INDEX_1"))
                {
                    if (localSysbrnchDT.Rows[0]["OWN_TRAN_NUMS"].ToString() == "Y")
                    {
                        // Locks sysbrnch and refreshes row 0 before the counter is checked.
                        RereadTable(ref localSysbrnchDT);
                        lastNumber = System.Convert.ToInt32(localSysbrnchDT.Rows[0][docType.ToUpper() + "_NO"]);
                        prefixCharacter = localSysbrnchDT.Rows[0]["TRANS_PREFIX"].ToString();
                        string sTrimmedPrefix = prefixCharacter.Trim();
                        // Removes every occurrence of the trimmed prefix. "B007" with prefix "B"
                        // leaves "007".
                        string sNumberPart = sTrimmedPrefix.Length > 0 ? sBranchNum.Trim().Replace(sTrimmedPrefix, "") : sBranchNum.Trim();
                        int iBranchNum;
                        // Example: "B007" issued and 8 stored gives 8 - 1 == 7, so 7 is stored
                        // again. Text that is not a number, or any other value, leaves the counter
                        // as it is.
                        if (int.TryParse(sNumberPart.Trim(), out iBranchNum) && lastNumber - 1 == iBranchNum)
                        {
                            localSysbrnchDT.Rows[0][docType.ToUpper() + "_NO"] = lastNumber - 1;
                            SaveRecord(ref localSysbrnchDT, false);
                            returnStatus = true;
                        }
                        // The lock is released whether or not the counter changed.
                        UnLockTable("sysbrnch");
                    }
                }
                else
                {
                    throw new Exception("Cannot read table sysbrnch in DecBranchNumber");
                }
                // Runs in every path that does not throw, including branches without their own
                // counter.
                CloseTable("sysbrnch");
                localSysbrnchDT.Dispose();
                return returnStatus;
            }
            #endregion

            #region Date Processing Methods

            /// <summary>
            /// Returns true when dTranDate falls on or after the start date of the period after
            /// (iPeriod, iYear). The start dates come from fixed-width text in syscont S4. Any
            /// exception makes it return false.
            /// </summary>
            public bool CheckIfFutureTrans(int iPeriod, int iYear, DateTime dTranDate)
            {
                string sFinish = string.Empty;
                string sBeg = string.Empty;
                DateTime dFinish, dBeg;
                DataTable dtLocal = new DataTable();
                bool bStatus = false;
                int iPer = 0;
                int iYr = 0;
                int sec = 0;
                int pStart = 0;
                try
                {
                    if (dtLocal.Rows.Count < 1)
                    {
                        // Loads every syscont record on each call. The first record supplies
                        // PERIODS and S4.
                        dtLocal = GetTableStructure("syscont", dtLocal);
                        dtLocal = GetPFlexRecords("syscont", "", "", "INDEX_0", dtLocal);
                    }
                    iPer = iPeriod;
                    iYr = iYear;
                    DateTime dTpostdate = dTranDate;
                    // Moves to the next period. Going past PERIODS wraps to period 1, or to period
                    // 2 when PERIODS is 13, and moves to the next year.
                    iPer++;
                    if (iPer > Convert.ToInt32(dtLocal.Rows[0]["PERIODS"].ToString()))
                    {
                        if (Convert.ToInt32(dtLocal.Rows[0]["PERIODS"].ToString()) == 13)
                        {
                            iPer = 2;
                        }
                        else
                        {
                            iPer = 1;
                        }
                        iYr++;
                    }
                    // Each period's start takes four characters. Period 3 gives sec 9, so
                    // characters 8 to 11 of the slice are read.
                    sec = (iPer - 1) * 4;
                    sec += 1;
                    // Takes 54 characters starting at offset 14 of S4. A shorter S4 throws, which
                    // ends in the false result.
                    string indate = dtLocal.Rows[0]["S4"].ToString().Substring(14, 54);
                    // The last two characters of the slice give the period number from which the
                    // start date belongs to the following calendar year.
                    pStart = Convert.ToInt32(indate.Substring(52, 2));
                    sBeg = indate.Substring(sec - 1, 4);
                    // When that period number is not 1 and the target period is at or past it, the
                    // year goes up by one.
                    if (pStart != 1 & iPer >= pStart)
                        iYr++;
                    string sYear = Convert.ToString(iYr);
                    sBeg += "/" + sYear;
                    // The four characters become "ab/cd/YYYY"; for example "0104" with 2024 gives
                    // "01/04/2024". Convert.ToDateTime reads this with the current culture's day
                    // and month order.
                    sBeg = sBeg.Insert(2, "/");
                    dFinish = Convert.ToDateTime(sBeg);
                    if (!bIsLeapYear(dFinish))
                    {


                        if (Convert.ToDateTime(sBeg).Month == 2)
                        {
                            if (Convert.ToDateTime(sBeg).Day == 29)
                            {
                                dBeg = Convert.ToDateTime("28/02" + sYear);
                                sBeg = Convert.ToString(dBeg);
                            }
                        }
                    }
                    dBeg = Convert.ToDateTime(sBeg);


                    // A transaction on the start date itself counts as being in the later period.
                    if (dTpostdate >= dBeg)
                        bStatus = true;
                    else
                        bStatus = false;
                    return bStatus;
                }
                catch
                {
                }
                // Reached only when an exception was swallowed; bStatus is still false.
                return bStatus;
            }

            private bool bIsLeapYear(DateTime dDate)
            {
                decimal yearOver4 = Convert.ToDecimal(dDate.Year) / new decimal(4);
                decimal yearOver100 = Convert.ToDecimal(dDate.Year) / new decimal(100);
                decimal yearOver400 = Convert.ToDecimal(dDate.Year) / new decimal(400);
                bool bStatus = false;
                if (yearOver4 == Convert.ToDecimal(Convert.ToInt32(yearOver4)))
                {
                    bStatus = true;
                    if (Convert.ToString(yearOver100) == Convert.ToString(Convert.ToInt32(yearOver100)) & Convert.ToString(yearOver400) == Convert.ToString(Convert.ToInt32(yearOver400)))
                    {
                        bStatus = true;
                    }
                    else
                    {
                        bStatus = false;
                    }
                }
                else
                {
                    bStatus = false;
                }
                return bStatus;
            }

            /// <summary>
            /// Registers the current program run. It reads the company from syscont and checks the
            /// command-line logon record in syslogon. It then adds a new syslogon instance and a
            /// new numbered sysvars entry for the operator, and stores their keys for ProgramEnd.
            /// Invalid input ends the process with exit code 0.
            /// </summary>
            public static void ProgramStart()
            {
                string recNum = string.Empty;
                string windowHandle = string.Empty;
                string progName = string.Empty;
                // The shared tables are emptied before being reloaded from their schemas below.
                DtSyscont.Clear();
                DtSyslogon.Clear();
                DtSysvars.Clear();
                try
                {
                    OpenTable("syscont");
                    DtSyscont = GetTableStructure("syscont", DtSyscont);
                    ClearTable(ref DtSyscont);
                    // A GT read from a blank key row on INDEX_RECNUM loads the first syscont
                    // record.
                    ReadRecord("GT", ref DtSyscont, "INDEX_RECNUM");
                    if (DtSyscont.Rows.Count == 0)
                    {
                        sCompany = "Company Not Found";
                    }
                    else
                    {
                        sCompany = DtSyscont.Rows[0]["COMPANY"].ToString();
                    }
                    // The first argument after the executable name is required. Without it, the
                    // process exits after a message.
                    if (System.Environment.GetCommandLineArgs().Length < 2)
                    {
                        MessageBox.Show("Invalid security record");
                        System.Environment.Exit(0);
                    }
                    CloseTable("syscont");
                    // The argument has the form "/user=<recnum>|<window handle>|<program>". For
                    // example "/user=15|1234|GLENTRY" gives recNum "15", windowHandle "1234" and
                    // progName "GLENTRY".
                    string[] commandLineArguments = System.Environment.GetCommandLineArgs()[1].Split('|');
                    // The USER= check ignores case, but the Replace below removes only lowercase
                    // "/user=". Other spellings leave text that makes the number conversion throw.
                    if (commandLineArguments == null || commandLineArguments.Length < 3 || commandLineArguments[0].ToUpper().IndexOf("USER=") < 0)
                    {
                        MessageBox.Show("Invalid security record");
                        System.Environment.Exit(0);
                    }
                    commandLineArguments[0] = commandLineArguments[0].Replace("/user=", "");
                    commandLineArguments[0] = commandLineArguments[0].Replace("'", "");
                    // Double quotes become spaces, and Convert.ToInt32 then ignores them as
                    // surrounding white space.
                    commandLineArguments[0] = commandLineArguments[0].Replace('"', ' ');
                    recNum = commandLineArguments[0];
                    windowHandle = commandLineArguments[1];
                    progName = commandLineArguments[2];
                    //Update the logon
                    OpenTable("syslogon");
                    DtSyslogon = GetTableStructure("syslogon", DtSyslogon);
                    DtSyslogon.Clear();
                    ClearTable(ref DtSyslogon);
                    // The logon record is looked up by its record number taken from the command
                    // line.
                    DtSyslogon.Rows[0]["RECNUM"] = System.Convert.ToInt32(recNum);
                    if (!ReadRecord("EQ", ref DtSyslogon, "INDEX_RECNUM"))
                    {
                        MessageBox.Show("Invalid security record");
                        System.Environment.Exit(0);
                    }
                    else
                    {
                        sOperator = DtSyslogon.Rows[0]["LOGNAME"].ToString();
                        // A missing logon DATE falls back to the current time.
                        if (DtSyslogon.Rows[0]["DATE"] == System.DBNull.Value | DtSyslogon.Rows[0]["DATE"].ToString() == "")
                        {
                            dtLogonDate = System.DateTime.Now;
                        }
                        else
                        {
                            dtLogonDate = System.Convert.ToDateTime(DtSyslogon.Rows[0]["DATE"].ToString());
                        }
                    }
                    // Seeds INSTANCE 99 with the operator's LOGNAME still in the row, then reads
                    // with LT on INDEX_1. The record found must belong to the same LOGNAME, or the
                    // process exits.
                    DtSyslogon.Rows[0]["INSTANCE"] = 99;
                    if (!ReadRecord("LT", ref DtSyslogon, "INDEX_1"))
                    {
                        MessageBox.Show("Error saving security records");
                        System.Environment.Exit(0);
                    }
                    if (sOperator != DtSyslogon.Rows[0]["LOGNAME"].ToString())
                    {
                        MessageBox.Show("Error saving security records");
                        System.Environment.Exit(0);
                    }
                    sSyslogonUser = DtSyslogon.Rows[0]["LOGNAME"].ToString();
                    // The new instance is one above the one found. For example, a found INSTANCE
                    // of 3 writes instance 4, and ProgramEnd later looks for 4.
                    dSyslogonInstance = Convert.ToDecimal(DtSyslogon.Rows[0]["INSTANCE"]) + new decimal(1);
                    DtSyslogon.Rows[0]["INSTANCE"] = Convert.ToDecimal(DtSyslogon.Rows[0]["INSTANCE"]) + new decimal(1);
                    DtSyslogon.Rows[0]["LAST_PROG"] = progName;
                    DtSyslogon.Rows[0]["WINDOW_HANDLE"] = windowHandle;
                    DtSyslogon.Rows[0]["PROG_DATE"] = DateTime.Today.ToShortDateString();
                    // RECNUM 0 makes SaveRecord add a new syslogon record instead of changing the
                    // one read.
                    DtSyslogon.Rows[0]["RECNUM"] = 0;
                    // The table is locked explicitly because SaveRecord runs with autoLock false.
                    LockTable("syslogon");
                    SaveRecord(ref DtSyslogon, false);
                    UnLockTable("syslogon");
                    // Keeps the record number SaveRecord wrote back after adding the record.
                    iSysLogonRecnum = (int)DtSyslogon.Rows[0]["RECNUM"];
                    CloseTable("syslogon");
                    //  End update of logon table
                    //Update the sysvars table with the current values
                    OpenTable("sysvars");
                    DtSysvars = GetTableStructure("sysvars", DtSysvars);
                    bool bReadRecord = true;
                    int pass = 0;
                    ClearTable(ref DtSysvars);
                    // Tries NAME values operator_1, operator_2 and so on until one is not found.
                    // That first unused number is used for this run.
                    while ((bReadRecord))
                    {
                        pass++;
                        DtSysvars.Rows[0]["NAME"] = sOperator.Trim() + "_" + pass.ToString();
                        bReadRecord = ReadRecord("EQ", ref DtSysvars, "INDEX_1");
                    }
                    LockTable("sysvars");
                    // Clears the row from the last read, so only the fields set below are written
                    // to the new record.
                    ClearTable(ref DtSysvars);
                    DtSysvars.Rows[0]["NAME"] = sOperator.Trim() + "_" + pass.ToString();
                    // VALUE is "0|<window handle>|<program>|<program>", with both parts trimmed.
                    DtSysvars.Rows[0]["VALUE"] = "0|" + windowHandle.Trim() + "|" + progName.Trim() + "|" + progName.Trim();
                    DtSysvars.Rows[0]["RECNUM"] = 0;
                    SaveRecord(ref DtSysvars, false);
                    UnLockTable("sysvars");
                    // ProgramEnd deletes the record with this number.
                    iSysVarsRecnum = (int)DtSysvars.Rows[0]["RECNUM"];
                    CloseTable("sysvars");
                    //  End update of sysvars table
                }
                catch (Exception e)
                {
                    throw new Exception(e.ToString());
                }
            }

            /// <summary>
            /// Removes what ProgramStart added for this run: the syslogon instance and the sysvars
            /// entry. It must run in the same process after ProgramStart, because it relies on the
            /// static keys and the DtSyslogon schema.
            /// </summary>
            public static void ProgramEnd()
            {
                try
                {
                    // DtSyslogon still holds the schema from ProgramStart; ClearTable turns it
                    // into a blank key row.
                    DtSyslogon.Clear();
                    ClearTable(ref DtSyslogon);
                    // INSTANCE and LOGNAME form the INDEX_1 key of the record that ProgramStart
                    // added.
                    DtSyslogon.Rows[0]["INSTANCE"] = dSyslogonInstance;
                    DtSyslogon.Rows[0]["LOGNAME"] = sSyslogonUser;
                    if (ReadRecord("EQ", ref DtSyslogon, "INDEX_1"))
                    {
                        // Deleted with autoLock true, so no separate LockTable call is needed.
                        DeleteRecord("syslogon", (int)DtSyslogon.Rows[0]["RECNUM"], true);
                    }
                }
                catch (Exception e)
                {
                    throw new Exception(e.ToString());
                }
                // A failure in the syslogon step throws before this point, and the sysvars entry
                // is then left in place.
                try
                {
                    DeleteRecord("sysvars", iSysVarsRecnum, true);
                }
                catch (Exception e)
                {
                    throw new Exception(e.ToString());
                }
            }

            /// <summary>
            /// Formats a date as yyyy/MM/dd, for example "2024/03/05". This matches the form
            /// SaveRecord writes and GetPFlexRecords compares on the SQL path.
            /// </summary>
            public static string InternationalDate(DateTime InputDate)
            {
                return ConvertDateToString(InputDate, '/');
            }

            /// <summary>
            /// Formats a date as yyyy-MM-dd, for example "2024-03-05".
            /// </summary>
            public static string UniversalSQLDate(DateTime InputDate)
            {
                return ConvertDateToString(InputDate, '-');
            }

            public static string ConvertDateToString(DateTime InputDate, char Separator)
            {
                // The year is padded to four digits and the month and day to two, independent of
                // culture. Year 987 gives "0987".
                return InputDate.Year.ToString().PadLeft(4, '0') + Separator.ToString() + InputDate.Month.ToString().PadLeft(2, '0') + Separator.ToString() + InputDate.Day.ToString().PadLeft(2, '0');
            }

            #endregion
            //Company Name
            public static string SCompany { get { return sCompany; } }
            //Logon ID of the current user
            public static string SOperator { get { return sOperator; } }
        }
    }
