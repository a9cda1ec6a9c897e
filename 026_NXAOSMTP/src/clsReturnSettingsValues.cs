/*
 * Loads an XML settings file and returns the name/value pairs found under applicationSettings in
 * the NXAOSMTP.Properties.Settings section. Each child of that section contributes its name
 * attribute as the key and its inner text as the value.
 */
using System.Collections.Generic;
using System.Xml;

namespace NXAOSMTP
{
    class clsReturnSettingsValues
    {
        public Dictionary<string,string> ReturnDLLSettings(string SettingsFile)
        {
            var myDocument = new XmlDocument();
            // A null resolver stops the document from fetching external DTDs or entities while
            // loading.
            myDocument.XmlResolver = null;
            var _Settings = new Dictionary<string, string>();

            //Load settingsFile which is called from main body of code
            myDocument.Load(SettingsFile);

            foreach (XmlNode node in myDocument.DocumentElement.ChildNodes)
            {
                if (node.Name.ToString() != "applicationSettings") continue;
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.Name.ToString() != "NXAOSMTP.Properties.Settings") continue;
                    foreach (XmlNode grandChild in child.ChildNodes)
                    {
                        var attr = grandChild.Attributes;
                        // Dictionary.Add throws on a duplicate name, and a child without a name
                        // attribute, or a comment node, throws a NullReferenceException.
                        _Settings.Add(attr["name"].InnerText, grandChild.InnerText.ToString());
                    }
                    break;
                }
            }
        
            return _Settings;
        }
    }
}
