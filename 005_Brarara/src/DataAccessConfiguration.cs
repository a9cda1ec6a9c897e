/*
 * Loads SQL Server connection details and five free-form setting strings from an XML settings file
 * paired with its XSD schema, and picks the DataBaseSettings row whose ConfigSettingID matches a
 * requested ID, falling back to the "NEXUS" row in most paths. The constructors and both change
 * methods follow the same order: read the DataSet, copy the row's columns into the instance
 * fields, decrypt the password field in place, then build the connection string from those fields.
 * GetSettingValueFromKey and GetNexusFrPreferences later treat the five setting strings as one
 * space-separated argument list. Before splitting, they escape spaces inside double quotes so that
 * quoted values survive the split. The FR export values live in static fields, so every instance
 * shares them.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;

namespace Brarara
{
    /// <summary>
    /// An instance holds one loaded configuration row at a time. Its properties return the fields
    /// as last loaded, and only the constructors and the two change methods reload them.
    /// </summary>
    public class DataAccessConfiguration
    {
        /// <summary>
        /// Stays null until a row has been loaded. With integrated security off, it embeds the
        /// decrypted password.
        /// </summary>
        private string dbConnectionString;
        /// <summary>
        /// Set by bool.TryParse on the row's UseIntegratedSecurity text. "True" or "false" parse in
        /// any letter case, while "1", "yes" or an empty cell leave it false.
        /// </summary>
        private bool _UseIntegratedSecurity;
        private readonly string dbProviderName = "System.Data.SqlClient";
        /// <summary>
        /// Passed with the stored password to the decryption call in DecryptPassword and used
        /// nowhere else.
        /// </summary>
        private readonly string _sKey = "ENCRYPTION_KEY_PLACEHOLDER";
        private string _sDataSource = string.Empty;
        private string _sDBName = string.Empty;

        private string _sDBUserName = string.Empty;
        /// <summary>
        /// Briefly holds the encrypted Pwd text. DecryptPassword reads this field and its result is
        /// written back, so after loading it holds the plain password, or empty if decryption
        /// threw.
        /// </summary>
        private string _sDBPassword = string.Empty;
        /// <summary>
        /// The five Setting fields hold free-form text that GetSettingValueFromKey and
        /// GetNexusFrPreferences parse as key/value arguments.
        /// </summary>
        private string _Setting1 = string.Empty;
        private string _Setting2 = string.Empty;
        private string _Setting3 = string.Empty;
        private string _Setting4 = string.Empty;
        private string _Setting5 = string.Empty;
        /// <summary>
        /// The ID requested by the default constructor and the change methods. The constructors
        /// with an ID parameter leave it at "NEXUS", because their parameter has the same name and
        /// hides this field.
        /// </summary>
        private string _sConfigSettingID = "NEXUS";
        /// <summary>
        /// The ID of the row actually loaded. It differs from ConfigSettingID when a lookup fell
        /// back to the "NEXUS" row.
        /// </summary>
        private string _RetrievedSettingID = string.Empty;

        public DataAccessConfiguration()
        {
            DataSet dsNexusData1 = new DataSet();
            // Called before the try, so a failure here surfaces with the prefixes added by the two
            // GetNexusSettings overloads and no third one from this constructor.
            dsNexusData1 = GetNexusSettings();
            
            // load the NEXUSFRCONTROLER config data from NexusSettings.xml and initilize variables
            //if you want to add another config setting, add standard xml node to NexusSettings.XML just copy currect section
            try
            {
                // Field<string> compares exactly and case-sensitively, and a row with a null
                // ConfigSettingID never matches. With duplicate IDs, First() takes the earliest
                // row in file order. If the table is missing, Tables returns null and the
                // resulting exception is rewrapped by the catch below.
                var rows = dsNexusData1.Tables["DataBaseSettings"].AsEnumerable().Where(myRow => myRow.Field<string>("ConfigSettingID") == _sConfigSettingID);

                if (rows.Count() != 0)
                {
                    _sDataSource = rows.First()["SQLServerName"].ToString();
                    _sDBName = rows.First()["SQLDatabaseName"].ToString();
                    _sDBUserName = rows.First()["UserName"].ToString();
                    _sDBPassword = rows.First()["Pwd"].ToString();
                    // added 2019 - to allow windows AD connectivity.
                    if (!bool.TryParse(rows.First()["UseIntegratedSecurity"].ToString(), out _UseIntegratedSecurity))
                    {
                        _UseIntegratedSecurity =false;
                    }

                    _Setting1 = rows.First()["Setting1"].ToString();
                    _Setting2 = rows.First()["Setting2"].ToString();
                    _Setting3 = rows.First()["Setting3"].ToString();
                    _Setting4 = rows.First()["Setting4"].ToString();
                    _Setting5 = rows.First()["Setting5"].ToString();
                    _RetrievedSettingID = _sConfigSettingID;
                }
                else
                {
                    // _sConfigSettingID is still "NEXUS" at this point, so this fallback repeats
                    // the same search. Reaching it means no NEXUS row exists, and the throw below
                    // runs.
                    rows = dsNexusData1.Tables["DataBaseSettings"].AsEnumerable().Where(myNexusRow => myNexusRow.Field<string>("ConfigSettingID") == "NEXUS");
                    if (rows.Count() != 0)
                    {
                        _sDataSource = rows.First()["SQLServerName"].ToString();
                        _sDBName = rows.First()["SQLDatabaseName"].ToString();
                        _sDBUserName = rows.First()["UserName"].ToString();
                        _sDBPassword = rows.First()["Pwd"].ToString();
                        // added 2019 - to allow windows AD connectivity.
                        if (!bool.TryParse(rows.First()["UseIntegratedSecurity"].ToString(), out _UseIntegratedSecurity))
                        {
                            _UseIntegratedSecurity = false;
                        }
                        _Setting1 = rows.First()["Setting1"].ToString();
                        _Setting2 = rows.First()["Setting2"].ToString();
                        _Setting3 = rows.First()["Setting3"].ToString();
                        _Setting4 = rows.First()["Setting4"].ToString();
                        _Setting5 = rows.First()["Setting5"].ToString();
                        _RetrievedSettingID = "NEXUS";
                    }
                    else
                    {
                        // Thrown inside the try, so the catch rewraps it with a prefix, giving
                        // "RetrieveNexusSettings:GetNexusSettings:exRetrieveNexusSettings: No
                        // Default Nexus Database".
                        throw new Exception("RetrieveNexusSettings: No Default Nexus Database");
                    }
                }
                // Decrypt Password
                _sDBPassword = DecryptPassword();
                // Builds the same two formats as SetConnectionString, so any change to the
                // connection string format has to be made in both places.
                if (_UseIntegratedSecurity)
                {
                    dbConnectionString = "Data Source=" + _sDataSource + ";Initial Catalog=" + _sDBName +  ";; Integrated Security = SSPI;;Persist Security Info=true;Encrypt=False;";
                }
                else
                {
                    dbConnectionString = "Data Source=" + _sDataSource + ";Initial Catalog=" + _sDBName + ";User ID=" + _sDBUserName +
                                             ";Password=" + _sDBPassword + ";Persist Security Info=true;Encrypt=False;";
                }
            }
            catch (Exception ex)
            {
                // Only the message text is carried over. The original exception is not attached as
                // InnerException, so callers see a plain Exception whatever the cause was.
                throw new Exception("RetrieveNexusSettings:GetNexusSettings:ex" + ex.Message);
            }
        }

        /*
         * Constructor for this class identifies settings from Nexus Settings
         * Parameter pass in is the ConfigSettingID 
         * used for identifying which Config setting is to be used when a setting is contained within the clusterdatabaseconfig.xml
         * File passed to this class
         * settingid will be found within the nodes 
         * 	<DataBaseSettings>
		 *       <ConfigSettingID></ConfigSettingID>
         *
        */
        public DataAccessConfiguration(string _sConfigSettingID)
        {
            DataSet dsNexusData1 = new DataSet();
            dsNexusData1 = GetNexusSettings();

            // load the NEXUSFRCONTROLER config data from NexusSettings.xml and initilize variables
            //if you want to add another config setting, add standard xml node to NexusSettings.XML just copy currect section

            try
            {
                // The lambda compares against the constructor parameter, not the field. The field
                // keeps "NEXUS", so ConfigSettingID reports "NEXUS" while RetrievedSettingID
                // reports the ID actually matched.
                var rows = dsNexusData1.Tables["DataBaseSettings"].AsEnumerable().Where(myRow => myRow.Field<string>("ConfigSettingID") == _sConfigSettingID);
                if (rows.Count() != 0)
                {
                    _sDataSource = rows.First()["SQLServerName"].ToString();
                    _sDBName = rows.First()["SQLDatabaseName"].ToString();
                    _sDBUserName = rows.First()["UserName"].ToString();
                    _sDBPassword = rows.First()["Pwd"].ToString();
                    _Setting1 = rows.First()["Setting1"].ToString();
                    _Setting2 = rows.First()["Setting2"].ToString();
                    _Setting3 = rows.First()["Setting3"].ToString();
                    _Setting4 = rows.First()["Setting4"].ToString();
                    _Setting5 = rows.First()["Setting5"].ToString();
                    _RetrievedSettingID = _sConfigSettingID;
                }
                else
                {
                    // A true fallback here: an unknown ID loads the NEXUS row without error.
                    // Callers can compare RetrievedSettingID with the requested ID to detect this.
                    rows = dsNexusData1.Tables["DataBaseSettings"].AsEnumerable().Where(myNexusRow => myNexusRow.Field<string>("ConfigSettingID") == "NEXUS");
                    if (rows.Count() != 0)
                    {
                        _sDataSource = rows.First()["SQLServerName"].ToString();
                        _sDBName = rows.First()["SQLDatabaseName"].ToString();
                        _sDBUserName = rows.First()["UserName"].ToString();
                        _sDBPassword = rows.First()["Pwd"].ToString();
                        _Setting1 = rows.First()["Setting1"].ToString();
                        _Setting2 = rows.First()["Setting2"].ToString();
                        _Setting3 = rows.First()["Setting3"].ToString();
                        _Setting4 = rows.First()["Setting4"].ToString();
                        _Setting5 = rows.First()["Setting5"].ToString();
                        _RetrievedSettingID = "NEXUS";
                    }
                    else
                    {
                        throw new Exception("RetrieveNexusSettings: No Default Nexus Database");
                    }
                }
                // Decrypt Password
                _sDBPassword = DecryptPassword();
                // rows now refers to whichever query matched, so First() returns the same row
                // whose columns were copied above. It runs after DecryptPassword, so the plain
                // password goes into the connection string.
                SetConnectionString(rows.First());
            }
            catch (Exception ex)
            {
                throw new Exception("RetrieveNexusSettings:GetNexusSettings:ex" + ex.Message);
            }
        }

        /*
         * Constructor for this class identifies settings from Nexus Settings
         * Parameter pass in is the ConfigSettingID 
         * used for identifying which Config setting is to be used when a setting is contained within the clusterdatabaseconfig.xml
        */
        public DataAccessConfiguration(string Path, string _sConfigSettingID)
        {
            DataSet dsNexusData1 = new DataSet();
            // Path is the full XML file path. Unlike GetNexusSettings, there is no
            // assembly-directory lookup, no command-line fallback and no message box: a missing
            // file simply throws.
            dsNexusData1 = GetNexSettingWithFile(Path);

            // load the NEXUSFRCONTROLER config data from NexusSettings.xml and initilize variables
            //if you want to add another config setting, add standard xml node to NexusSettings.XML just copy currect section

            try
            {
                var rows = dsNexusData1.Tables["DataBaseSettings"].AsEnumerable().Where(myRow => myRow.Field<string>("ConfigSettingID") == _sConfigSettingID);
                if (rows.Count() != 0)
                {
                    _sDataSource = rows.First()["SQLServerName"].ToString();
                    _sDBName = rows.First()["SQLDatabaseName"].ToString();
                    _sDBUserName = rows.First()["UserName"].ToString();
                    _sDBPassword = rows.First()["Pwd"].ToString();
                    _Setting1 = rows.First()["Setting1"].ToString();
                    _Setting2 = rows.First()["Setting2"].ToString();
                    _Setting3 = rows.First()["Setting3"].ToString();
                    _Setting4 = rows.First()["Setting4"].ToString();
                    _Setting5 = rows.First()["Setting5"].ToString();
                    _RetrievedSettingID = _sConfigSettingID;
                }
                else
                {
                    rows = dsNexusData1.Tables["DataBaseSettings"].AsEnumerable().Where(myNexusRow => myNexusRow.Field<string>("ConfigSettingID") == "NEXUS");
                    if (rows.Count() != 0)
                    {
                        _sDataSource = rows.First()["SQLServerName"].ToString();
                        _sDBName = rows.First()["SQLDatabaseName"].ToString();
                        _sDBUserName = rows.First()["UserName"].ToString();
                        _sDBPassword = rows.First()["Pwd"].ToString();
                        _Setting1 = rows.First()["Setting1"].ToString();
                        _Setting2 = rows.First()["Setting2"].ToString();
                        _Setting3 = rows.First()["Setting3"].ToString();
                        _Setting4 = rows.First()["Setting4"].ToString();
                        _Setting5 = rows.First()["Setting5"].ToString();
                        _RetrievedSettingID = "NEXUS";
                    }
                    else
                    {
                        throw new Exception("RetrieveNexusSettings: No Default Nexus Database");
                    }
                }
                // Decrypt Password
                _sDBPassword = DecryptPassword();
                // Same order as the other constructors: decrypt first, then build the connection
                // string from the same row.
                SetConnectionString(rows.First());
            }
            catch (Exception ex)
            {
                throw new Exception("RetrieveNexusSettings:GetNexusSettings:ex" + ex.Message);
            }
        }

        /// <summary>
        /// Unlike ChangeToAnotherConfigSetting, it has no NEXUS fallback and never throws. It
        /// returns false when the ID is absent or any step throws, and true only after the
        /// connection string has been rebuilt.
        /// </summary>
        public bool TryChangeToAnotherConfigSetting(string newConfigSetting)
        {
            // Assigned before the lookup. On a false return, ConfigSettingID therefore reports the
            // new ID while the loaded fields and RetrievedSettingID still describe the previous
            // row.
            _sConfigSettingID = newConfigSetting;
            try
            {
                // Re-reads the settings file on every call, so XML edits made since construction
                // are picked up. A missing file can still raise the message box in
                // GetNexusSettings.
                var rows = GetNexusSettings().Tables["DataBaseSettings"].AsEnumerable().Where(myRow => myRow.Field<string>("ConfigSettingID") == _sConfigSettingID);

                if (rows.Count() != 0)
                {
                    _sDataSource = rows.First()["SQLServerName"].ToString();
                    _sDBName = rows.First()["SQLDatabaseName"].ToString();
                    _sDBUserName = rows.First()["UserName"].ToString();
                    _sDBPassword = rows.First()["Pwd"].ToString();
                    _Setting1 = rows.First()["Setting1"].ToString();
                    _Setting2 = rows.First()["Setting2"].ToString();
                    _Setting3 = rows.First()["Setting3"].ToString();
                    _Setting4 = rows.First()["Setting4"].ToString();
                    _Setting5 = rows.First()["Setting5"].ToString();
                    _RetrievedSettingID = _sConfigSettingID;
                }
                else
                {
                    return false;
                }
                // Decrypt Password
                _sDBPassword = DecryptPassword();
                SetConnectionString(rows.First());
            }
            catch (Exception)
            {
                // An exception part way through the column copies above leaves the fields already
                // assigned holding the new row's values, mixed with older ones.
                return false;
            }
            return true;
        }

        /*
         * This procedure is used to allow another configuration to be used, pass the new config setting required.
        */ 
        public void ChangeToAnotherConfigSetting(string NewConfigSetting)
        {
            // Assigned before the lookup, so it keeps the new ID even when the NEXUS fallback
            // below is used or the method throws.
            _sConfigSettingID = NewConfigSetting;
            DataSet dsNexusData1 = new DataSet();
            // Called outside the try, so a failure here is not given this method's extra prefix.
            dsNexusData1 = GetNexusSettings();

            try
            {
                var rows = dsNexusData1.Tables["DataBaseSettings"].AsEnumerable().Where(myRow => myRow.Field<string>("ConfigSettingID") == _sConfigSettingID);

                if (rows.Count() != 0)
                {
                    _sDataSource = rows.First()["SQLServerName"].ToString();
                    _sDBName = rows.First()["SQLDatabaseName"].ToString();
                    _sDBUserName = rows.First()["UserName"].ToString();
                    _sDBPassword = rows.First()["Pwd"].ToString();
                    _Setting1 = rows.First()["Setting1"].ToString();
                    _Setting2 = rows.First()["Setting2"].ToString();
                    _Setting3 = rows.First()["Setting3"].ToString();
                    _Setting4 = rows.First()["Setting4"].ToString();
                    _Setting5 = rows.First()["Setting5"].ToString();
                    _RetrievedSettingID = _sConfigSettingID;
                }
                else
                {
                    // On this fallback, ConfigSettingID keeps the requested ID while
                    // RetrievedSettingID becomes "NEXUS".
                    rows = dsNexusData1.Tables["DataBaseSettings"].AsEnumerable().Where(myNexusRow => myNexusRow.Field<string>("ConfigSettingID") == "NEXUS");
                    if (rows.Count() != 0)
                    {
                        _sDataSource = rows.First()["SQLServerName"].ToString();
                        _sDBName = rows.First()["SQLDatabaseName"].ToString();
                        _sDBUserName = rows.First()["UserName"].ToString();
                        _sDBPassword = rows.First()["Pwd"].ToString();
                        _Setting1 = rows.First()["Setting1"].ToString();
                        _Setting2 = rows.First()["Setting2"].ToString();
                        _Setting3 = rows.First()["Setting3"].ToString();
                        _Setting4 = rows.First()["Setting4"].ToString();
                        _Setting5 = rows.First()["Setting5"].ToString();
                        _RetrievedSettingID = "NEXUS";
                    }
                    else
                    {
                        // No fields have been touched on this path, so the previous row's values
                        // and connection string stay in place.
                        throw new Exception("RetrieveNexusSettings: No Default Nexus Database");
                    }
                }
                // Decrypt Password
                _sDBPassword = DecryptPassword();
                SetConnectionString(rows.First());
            }
            catch (Exception ex)
            {
                throw new Exception("RetrieveNexusSettings:GetNexusSettings:ex" + ex.Message);
            }
        }

        // Reads the row's UseIntegratedSecurity flag and builds the connection string from it, as
        // the default constructor does: with integrated security the user name and password are left out.
        private void SetConnectionString(DataRow row)
        {
            // A missing UseIntegratedSecurity column makes the DataRow indexer throw. A DBNull
            // cell gives an empty string, which fails TryParse and leaves integrated security off.
            if (!bool.TryParse(row["UseIntegratedSecurity"].ToString(), out _UseIntegratedSecurity))
            {
                _UseIntegratedSecurity = false;
            }
            if (_UseIntegratedSecurity)
            {
                dbConnectionString = "Data Source=" + _sDataSource + ";Initial Catalog=" + _sDBName +  ";; Integrated Security = SSPI;;Persist Security Info=true;Encrypt=False;";
            }
            else
            {
                dbConnectionString = "Data Source=" + _sDataSource + ";Initial Catalog=" + _sDBName +
                                     ";User ID=" + _sDBUserName +
                                     ";Password=" + _sDBPassword + ";Persist Security Info=true;Encrypt=False;";
            }
        }

        /// <summary>
        /// With integrated security off, this string contains the decrypted password in plain text.
        /// </summary>
        public string DbConnectionString
        {
            get { return dbConnectionString; }
        }

        /// <summary>
        /// The setter only stores the ID and reloads nothing. The loaded values change only through
        /// a constructor or a change method.
        /// </summary>
        public string ConfigSettingID
        {
            get { return _sConfigSettingID; }
            set { _sConfigSettingID = value; }
        }

        public string RetrievedSettingID
        {
            get { return _RetrievedSettingID; }
        }

        /// <summary>
        /// A fixed provider name, the same for every configuration row.
        /// </summary>
        public string DbProviderName
        {
            get { return dbProviderName; }
        }

        public string DataSourceName
        {
            get { return _sDataSource; }
        }

        public string DataBaseName
        {
            get { return _sDBName; }
        }

        public string DBUserName
        {
            get { return _sDBUserName; }
        }

        /// <summary>
        /// Returns the decrypted password, or an empty string when decryption threw.
        /// </summary>
        public string DBUserPassword
        {
            get { return _sDBPassword; }
        }

        /// <summary>
        /// False unless the loaded row's UseIntegratedSecurity text parsed as true.
        /// </summary>
        public bool UseIntegratedSecurity
        {
            get { return _UseIntegratedSecurity; }
        }

        public string Setting1
        {
            get { return _Setting1; }
        }

        public string Setting2
        {
            get { return _Setting2; }
        }

        public string Setting3
        {
            get { return _Setting3; }
        }

        public string Setting4
        {
            get { return _Setting4; }
        }

        public string Setting5
        {
            get { return _Setting5; }
        }

        /// <summary>
        /// Looks up key across all five settings at once. For example, Setting1 = "-Dir \"C:\\My
        /// Docs\"" escapes to "-Dir \"C:\\My^Docs\"" and survives the split as a single token.
        /// Spaces are then restored on the value returned for the key.
        /// </summary>
        public string GetSettingValueFromKey(string key)
        {
            // Each setting is escaped on its own, so quotes must balance within one setting.
            // Joining with spaces and splitting with RemoveEmptyEntries drops empty settings and
            // repeated spaces between tokens.
            Arguments CmdLine = new Arguments((EscapeSpaces(Setting1) + " " + EscapeSpaces(Setting2) + " " + EscapeSpaces(Setting3) + " " + EscapeSpaces(Setting4) + " " + EscapeSpaces(Setting5)).Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            // Every '^' is turned back into a space, so a literal '^' in a stored value also comes
            // back as a space.
            return UnEscapeSpaces(CmdLine[key]);
        }

        [Obsolete("This setting requires a name-pair-value to be contained within a particular setting. Use GetSettingValueFromKey(string key) instead.", false)]
        public string GetSettingValueFromKeyCustom(string setting, string key)
        {
            // This split keeps empty entries, so the appended space yields a trailing empty string
            // in the array. Any doubled spaces outside quotes also produce empty entries.
            setting = setting + " ";
            Arguments CmdLine = new Arguments(EscapeSpaces(setting).Split(new Char[] { ' ' }));
            return UnEscapeSpaces(CmdLine[key]);
        }

        /// <summary>
        /// This function looks at the Config XML file for Nexus Remote Config file NexusSettings.XML
        /// This file is used to house SQL Server Connectivitiy variables 
        /// </summary>
        /// <returns></returns>
        private DataSet GetNexusSettings()
        {
            // Uses the fixed base name "NexusSettings", so the files read are NexusSettings.xsd
            // and NexusSettings.xml.
            DataSet dsNexusData1 = new DataSet();
            try
            {
                dsNexusData1 = GetNexusSettings("NexusSettings");
            }
            catch (Exception ex)
            {
                throw new Exception("RetrieveNexusSettings:GetNexusSettings:ex" + ex.Message);
            }
            return dsNexusData1;
        }

        /// <summary>
        /// This procedure loads the schema and data files containing the Nexus settings.
        /// </summary>
        /// 		
        public DataSet  GetNexusSettings(string sSettingsFileName)
        {
            string sXsdFile = null;
            string sXmlFile = null;
            // Get Assembly Location 
            string executingDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // Compute the connection File path 
            sXsdFile = Path.Combine(executingDir, sSettingsFileName + ".xsd");
            // The schema and data files share one base name and must sit in the same directory.
            // The assembly's own directory is checked first.
            sXmlFile = Path.Combine(executingDir, sSettingsFileName + ".xml");

            // The fallback runs only when either file is missing next to the assembly.
            if (!File.Exists(sXsdFile) || !File.Exists(sXmlFile))
            {
                // try and get the XML settings from command line or ClickOnce Deployment 
                if (Environment.GetCommandLineArgs().Length >= 2)
                {
                    // The first real command-line argument is split on '|'. Element 0 must contain
                    // "USER=" in any letter case, and element 3 is taken as a directory. For
                    // example, "user=a|b|c|D:\\cfg" gives D:\\cfg.
                    string[] startUpInfo = Environment.GetCommandLineArgs()[1].Split('|');

                    if ((startUpInfo!=null)&&(startUpInfo.Length >= 4 && startUpInfo[0].ToUpper().IndexOf("USER=") >= 0))
                    {
                        String workDir = startUpInfo[3];
                        // The fallback directory is adopted only when both files exist there.
                        // Otherwise the assembly-directory paths are kept, and the missing-file
                        // check below reports them.
                        if (File.Exists(Path.Combine(workDir, sSettingsFileName + ".xsd")) &&
                            File.Exists(Path.Combine(workDir, sSettingsFileName + ".xml")))
                        {
                            sXsdFile = Path.Combine(workDir, sSettingsFileName + ".xsd");
                            sXmlFile = Path.Combine(workDir, sSettingsFileName + ".xml");
                        }
                    }
                }
            }

            if (!File.Exists(sXsdFile))
            {
                MessageBox.Show("File: " + sXsdFile + " is missing.");
                // Application.Exit returns to the caller, so execution continues to ReadXmlSchema
                // below, which then throws on the missing file.
                Application.Exit();
            }
            else if (!File.Exists(sXmlFile))
            {
                MessageBox.Show("File: " + sXmlFile + " is missing.");
                Application.Exit();
            }

            DataSet dsNexusSettings1 = new DataSet();

            try
            {
            // The schema is read first so that ReadXml loads columns with the types it declares.
            dsNexusSettings1.ReadXmlSchema(sXsdFile);
            dsNexusSettings1.ReadXml(sXmlFile);

            }
            catch (Exception ex)
            {
                throw new Exception("RetrieveNexusSettings:GetNexusSettings:ex" + ex.Message);
            }
            return dsNexusSettings1;
        }

        public DataSet GetNexSettingWithFile(string sSettingsFileName)
        {
            string sXsdFile = null;
            string sXmlFile = null;

            // The schema path is the XML path with its extension swapped. For example,
            // "cfg/Nexus.xml" gives "cfg/Nexus.xsd".
            sXsdFile = Path.ChangeExtension(sSettingsFileName, ".xsd");
            sXmlFile = sSettingsFileName;

            DataSet dsNexusSettings1 = new DataSet();

            try
            {
                dsNexusSettings1.ReadXmlSchema(sXsdFile);
                dsNexusSettings1.ReadXml(sXmlFile);
            }
            catch (Exception ex)
            {
                throw new Exception("RetrieveNexusSettings:GetNexusSettings:ex" + ex.Message);
            }
            return dsNexusSettings1;
        }

        /// <summary>
        /// This Procedure writes the username and password specified by the user to a file and stored as an XML file
        /// so that it can be used when the user attempts to open the database
        /// </summary>
        public void SetNexusSettings(string sSettingsFileName, DataSet dsNexusSettings)
        {
            // The file is written next to the assembly, not to any command-line fallback directory
            // that GetNexusSettings may have read from.
            string sXmlFile = null;
            // Get Assembly Location 
            string executingDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Compute the connection File path 
            sXmlFile = Path.Combine(executingDir, sSettingsFileName + ".xml");
            try
            {
                // WriteXml writes the data only, without schema, and replaces any existing file.
                // GetNexusSettings can read it back only if a matching .xsd is already present.
                dsNexusSettings.WriteXml(sXmlFile);
            }
            catch (Exception ex)
            {
                throw new Exception("RetrieveNexusSettings:SetNexusSettings:ex" + ex.Message);
            }
        }

        ///<summary>
        ///this will try and decrypt password else return an empty password
        ///</summary>
        private string DecryptPassword()
        {
            string returnString = string.Empty;
            try
            {
                // Decrypts the current field value, so callers must assign the raw Pwd text to
                // _sDBPassword before calling.
                returnString = clsEmailLog.ClsEncryptDecrypt.Decrypt(_sDBPassword, _sKey);
            }
            catch
             {
                // Any decryption failure is swallowed, leaving an empty password that then goes
                // into the SQL-login connection string.
                returnString =  "";
            }
            return returnString;
        }



        #region "NEXUS FR specifics"
            /***********************************************************
             * ALL THE CODE AFTER THIS IS FOR FR EXPORT
             * ********************************************************/
        private static string _ETFRXMLSPOOLPATH = string.Empty;
        /// <summary>
        /// These FR values are static, so every instance shares them. They stay empty until
        /// GetNexusFrPreferences runs, and the last instance to call it sets them for all.
        /// </summary>
        private static string _ETFRXSDPATH = string.Empty;
        private static string _ETFRREPORTTEMPLATE = string.Empty;
        private static string _ETFRFileOutputLocation = string.Empty;
        private static string _FROUTXML = string.Empty;
        private static string _ETFRCreateSubFolders = string.Empty;    

        /// <summary>
        /// Parses the five settings the same way as GetSettingValueFromKey and copies six named
        /// keys into the shared static fields.
        /// </summary>
        public void GetNexusFrPreferences()
        {

            Arguments CmdLine = new Arguments((EscapeSpaces(Setting1) + " " + EscapeSpaces(Setting2) + " " + EscapeSpaces(Setting3) + " " + EscapeSpaces(Setting4) + " " + EscapeSpaces(Setting5)).Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            
            // Each value has '^' turned back into spaces, as GetSettingValueFromKey does.
            _ETFRXMLSPOOLPATH = UnEscapeSpaces(CmdLine["ETFRXMLSPOOLPATH"]);
            _ETFRXSDPATH = UnEscapeSpaces(CmdLine["ETFRXSDPATH"]);
            _ETFRREPORTTEMPLATE = UnEscapeSpaces(CmdLine["ETFRREPORTTEMPLATE"]);
            _ETFRFileOutputLocation = UnEscapeSpaces(CmdLine["ETFRFileOutputLocation"]);
            _FROUTXML = UnEscapeSpaces(CmdLine["FROUTXML"]);
            _ETFRCreateSubFolders = UnEscapeSpaces(CmdLine["ETFRCreateSubFolders"]);
        }


        private string EscapeSpaces(string str)
        {
            // Matches a whitespace run that is followed by an odd number of double quotes up to
            // the end of the string, which means a run inside an open quoted section. Each run
            // becomes one '^', so "\"a  b\"" becomes "\"a^b\"" and the double space collapses to
            // one.
            return Regex.Replace(str, @"\s+(?=(?:(?:[^\""]*\""){2})*[^\""]*\""[^\""]*$)", "^");
        }

        private string UnEscapeSpaces(string str)
        {
            // The reverse of EscapeSpaces applies to the whole value, not only to quoted parts.
            return str.Replace('^', ' ');
        }

        /// <summary>
        /// Like the getters below, this returns the shared static value set by the most recent
        /// GetNexusFrPreferences call on any instance.
        /// </summary>
        public string Get_ETFRXMLSPOOLPATH()
        {
            return _ETFRXMLSPOOLPATH;
        }
        public string Get_ETFRXSDPATH()
        {
            return _ETFRXSDPATH;
        }

        public string Get_ETFRREPORTTEMPLATE()
        {
            return _ETFRREPORTTEMPLATE;
        }

        public string Get_ETFRFileOutputLocation()
        {
            return _ETFRFileOutputLocation;
        }

        public string Get_FROUTXML()
        {
            return _FROUTXML;
        }

        public string Get_ETFRCreateSubFolders()
        {
            return _ETFRCreateSubFolders;
        }
       #endregion 
    }
}
