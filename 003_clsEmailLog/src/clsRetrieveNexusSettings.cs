/*
 * Reads and writes a settings DataSet stored as a name.xsd schema file and a name.xml data file in
 * the directory of the running assembly.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;

namespace clsEmailLog
{
    class clsRetrieveNexusSettings
    {
        /// <summary>
        /// The schema is read first so the XML loads into typed tables and columns; without it
        /// ReadXml would infer string columns. For example, "NexusSettings" maps to
        /// NexusSettings.xsd and NexusSettings.xml.
        /// </summary>
        public DataSet GetNexusSettings(string sSettingsFileName)
        {
            string sPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string sXSDFile = Path.Combine(sPath, sSettingsFileName + ".xsd");
            string sXMLFile = Path.Combine(sPath, sSettingsFileName + ".xml");

            DataSet dsRetVal = new DataSet();
            try
            {
                dsRetVal.ReadXmlSchema(sXSDFile);
                dsRetVal.ReadXml(sXMLFile);
                
            }
            catch (Exception exc)
            {
                throw new Exception("clsRetrieveNexusSettings:GetNexusSettings:ex" + exc.Message);
            }
            return dsRetVal; ;
        }

        /// <summary>
        /// Overwrites only the .xml file; the schema file is left as it is, and WriteXml writes the
        /// data without an inline schema.
        /// </summary>
        public void SetNexusSettings(string sSettingsFileName, DataSet dsNexusSettings)
        {
            string sPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string sXMLFile = Path.Combine(sPath, sSettingsFileName + ".xml");

            try
            {
                dsNexusSettings.WriteXml(sXMLFile);
            }
            catch (Exception exc)
            {
                throw new Exception("clsRetrieveNexusSettings:SetNexusSettings:ex" + exc.Message);
            }
        }
    }
}
