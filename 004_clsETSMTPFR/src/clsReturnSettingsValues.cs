using System.Collections.Generic;
using System.Xml;

namespace clsETSMTPFR
{
    /// <summary>
    /// Reads the applicationSettings values for this assembly from an app.config-style XML file
    /// into a name-to-value dictionary.
    /// </summary>
    internal class clsReturnSettingsValues
    {
        public  Dictionary<string, string> ReturnDLLSettings(string SettingsFile)
        {
            XmlDocument xDoc = new XmlDocument(); // XML
            Dictionary<string, string> dictResult = new Dictionary<string, string>();

            // Load throws if the file is missing or is not well-formed XML. The caller does not
            // catch this, so the exception reaches whoever called SendMail.
            xDoc.Load(SettingsFile);

            foreach (XmlNode n1 in xDoc.DocumentElement.ChildNodes)
            {
                if (n1.Name == "applicationSettings") // We are interested in this level
                {
                    foreach (XmlNode n2 in n1.ChildNodes)
                    {
                        if (n2.Name == "clsETSMTPFR.Properties.Settings") // We know the app from here
                        {
                            // Comment nodes are skipped. Every element child needs a name attribute. A duplicate
                            // name throws here, and later duplicates are not silently replaced.
                            foreach (XmlNode n3 in n2.ChildNodes)
                            {
                                if (n3.NodeType != XmlNodeType.Element) continue; // Only setting elements carry attributes
                                XmlAttributeCollection attributeCollection = n3.Attributes; // Get Attributes to collection
                                dictResult.Add(attributeCollection["name"].InnerText, n3.InnerText); // Create keyvalue pair for easy reference later
                            }
                            // Only the first matching settings section is read. Any sections after
                            // it are ignored.
                            break; // Breaking out of loop to prevent further processing since we found what we need                       
                        }
                    }
                }
            }
            return dictResult;
        }// End Return settings values
    }
}
