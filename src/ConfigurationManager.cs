/*
 * Keeps the program's settings in one static NameValueCollection. It is filled from the
 * appSettings "add" elements of the .config file beside the executing assembly the first time the
 * class is used. Save merges the collection back into that file: values of existing keys are
 * updated, new keys get new elements, and all other content stays as it was. Callers change
 * AppSettings and then call Save.
 */
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Xml;

namespace SenseControl
{
    /// <summary>
    /// The program's settings store: the appSettings of the exe's .config file, read once and
    /// written back by Save.
    /// </summary>
    static class ConfigurationManager
    {
        /// <summary>
        /// The file name is the assembly's full path with ".config" appended, so "app.exe" becomes
        /// "app.exe.config".
        /// </summary>
        static readonly string _configFile = Assembly.GetExecutingAssembly().Location + ".config";

        /// <summary>
        /// Static initializers run in textual order, so _configFile is already set when Load runs
        /// here. If these two declarations were swapped, Load would see a null path.
        /// </summary>
        public static NameValueCollection AppSettings = Load();

        static NameValueCollection Load()
        {
            NameValueCollection settings = new NameValueCollection();
            // A missing file gives an empty collection, not an error.
            if (File.Exists(_configFile))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(_configFile);
                foreach (XmlElement add in doc.SelectNodes("/configuration/appSettings/add"))
                {
                    // The indexer overwrites, so when a key appears twice the last element wins.
                    settings[add.GetAttribute("key")] = add.GetAttribute("value");
                }
            }
            return settings;
        }

        /// <summary>
        /// Writes every value back into the file, keeping the rest of it.
        /// </summary>
        public static void Save()
        {
            XmlDocument doc = new XmlDocument();
            // Loading the existing file keeps its other sections. Without a file, the document
            // starts with a bare configuration root.
            if (File.Exists(_configFile))
            { doc.Load(_configFile); }
            else
            { doc.AppendChild(doc.CreateElement("configuration")); }

            XmlElement appSettings = (XmlElement)doc.SelectSingleNode("/configuration/appSettings");
            if (appSettings == null)
            { appSettings = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("appSettings")); }

            foreach (string key in AppSettings.AllKeys)
            {
                // The existing element for the key is found and updated in place, so repeated
                // saves do not add duplicates.
                XmlElement add = (XmlElement)appSettings.SelectSingleNode("add[@key='" + key + "']");
                if (add == null)
                {
                    add = (XmlElement)appSettings.AppendChild(doc.CreateElement("add"));
                    add.SetAttribute("key", key);
                }
                // Only keys present in AppSettings are touched, so a key removed from the
                // collection stays in the file.
                add.SetAttribute("value", AppSettings[key]);
            }
            doc.Save(_configFile);
        }
    }
}
