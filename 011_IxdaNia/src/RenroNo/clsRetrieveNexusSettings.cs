/*
 * Loads a settings DataSet from an XSD schema and an XML data file that share one base name and
 * sit in the running assembly's folder; any load failure is rethrown as a plain Exception carrying
 * the original message.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;

namespace RenroNo
{
    internal class clsRetrieveNexusSettings
    {
        public DataSet GetNexusSettings(string sSettingsFileName)
        {
            string exeLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // For example, the base name "Nexus" resolves to Nexus.xsd and Nexus.xml in that
            // folder.
            string xsdFilePath = Path.Combine(exeLocation, sSettingsFileName + ".xsd");
            string xmlFilePath = Path.Combine(exeLocation, sSettingsFileName + ".xml");

            DataSet dSet = new DataSet();
            try
            {
                // The schema is read before the data so that ReadXml fills the defined tables
                // instead of inferring its own schema.
                dSet.ReadXmlSchema(xsdFilePath);
                dSet.ReadXml(xmlFilePath);
                
                return dSet;
            }
            catch (Exception ex)
            {
                throw new Exception("clsRetrieveNexusSettings:GetNexusSettings:ex"+ ex.Message);
            }
            
        }
    }
}
