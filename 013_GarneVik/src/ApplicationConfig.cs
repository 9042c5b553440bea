/*
 * Reads and writes single key/value entries in a named section of a .NET configuration file. It
 * loads the section's raw XML into an XmlDocument and scans its child elements for a matching
 * "key" attribute. The read path and the write path each have three entry points, which differ
 * only in how the file is found: the executable's own configuration, a name resolved against the
 * current directory, or a full path. When the section carries a "file" attribute, every entry
 * point hands off to the PathName variant, using that file in the entry assembly's folder, and the
 * same steps repeat there. Writes finish by splicing the edited section back into the file through
 * SaveSection.
 */
using System;
using System.IO;
using System.Xml;
using System.Configuration;
using System.Reflection;

namespace GarneVik
{
    public class ApplicationConfig
    {
        /// <summary>
        /// These attribute names must match the entries in the section exactly. A comment or an
        /// entry without a "key" attribute, such as clear, is passed over.
        /// </summary>
        private const string SETTING_KEY_NAME = "key";
        private const string SETTING_VALUE_NAME = "value";

        /// <summary>
        /// Passes the entry assembly's path, so this reads the configuration of the running
        /// executable.
        /// </summary>
        public static string GetConfigValue(string SectionName, string KeyName)
        {
            return GetConfigValue(Assembly.GetEntryAssembly().Location, SectionName, KeyName);
        }
        /// <summary>
        /// FileName is an executable path, not a configuration path: OpenExeConfiguration for
        /// C:\App\tool.exe opens C:\App\tool.exe.config. Returns string.Empty when no entry matches
        /// and also when the matching entry's value is empty, so callers cannot tell these two
        /// cases apart.
        /// </summary>
        public static string GetConfigValue(string FileName, string SectionName, string KeyName)
        {
            System.Configuration.Configuration ExeConfiguration;
            ConfigurationSection ConfigurationSection;
            XmlDocument ConfigurationSectionXml;
            ExeConfiguration = ConfigurationManager.OpenExeConfiguration(FileName);
            ConfigurationSection = ExeConfiguration.GetSection(SectionName);
            ConfigurationSectionXml = new XmlDocument();

            try
            {
                // GetRawXml gives the section as it is written in the file, so the scan below sees
                // the raw elements, including comments and entries such as clear.
                ConfigurationSectionXml.LoadXml(ConfigurationSection.SectionInformation.GetRawXml());

                if (ConfigurationSectionXml.DocumentElement.Attributes["file"] == null)
                {
                    // ChildNodes[0] is the section's root element, and each of its children with
                    // a "key" is taken as an entry. The first entry whose "key" matches wins, so
                    // later duplicates are never read.
                    foreach (XmlNode ApplicationSettingsValue in ConfigurationSectionXml.ChildNodes[0])
                    {
                        if (ApplicationSettingsValue.Attributes?[SETTING_KEY_NAME]?.Value == KeyName)
                        {
                            // The text of the matching entry's "value" attribute is returned as
                            // stored, with no trimming or conversion.
                            return ApplicationSettingsValue.Attributes[SETTING_VALUE_NAME].Value;
                        }
                    }
                }
                else
                {
                    // A section with a "file" attribute is re-read from that file, named in full.
                    // The folder is always the entry assembly's folder, never the folder of
                    // FileName. For example, with the entry at C:\App\run.exe and
                    // file="shared.exe.config", this opens C:\App\shared.exe.config.
                    return GetConfigValueFromPathName(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), ConfigurationSectionXml.DocumentElement.Attributes["file"].Value), SectionName, KeyName);
                }
            }
            catch (XmlException XmlException)
            {
                // An XmlException is dropped here and the method falls through to string.Empty,
                // the same answer as a missing key. Other exception types are not caught and reach
                // the caller.
                string XmlExceptionMessage;
                XmlExceptionMessage = XmlException.Message;
            }

            return string.Empty;
        }
        /// <summary>
        /// FileName is the configuration file's own name, resolved against the process's current
        /// directory. With C:\Work as the current directory, "app.config" opens C:\Work\app.config,
        /// while Path.Combine leaves a rooted name such as D:\cfg\app.config unchanged. Apart from
        /// how the file is found, it works like GetConfigValue.
        /// </summary>
        public static string GetConfigValueFromFile(string FileName, string SectionName, string KeyName)
        {
            ExeConfigurationFileMap ExeConfigurationFileMap;
            System.Configuration.Configuration ExeConfiguration;
            ConfigurationSection ConfigurationSection;
            XmlDocument ConfigurationSectionXml;
            ExeConfigurationFileMap = new ExeConfigurationFileMap();
            // The result depends on Environment.CurrentDirectory at call time, not on where the
            // executable lives.
            ExeConfigurationFileMap.ExeConfigFilename = Path.Combine(Environment.CurrentDirectory, FileName);
            ExeConfiguration = ConfigurationManager.OpenMappedExeConfiguration(ExeConfigurationFileMap, ConfigurationUserLevel.None);
            ConfigurationSection = ExeConfiguration.GetSection(SectionName);
            ConfigurationSectionXml = new XmlDocument();

            try
            {
                ConfigurationSectionXml.LoadXml(ConfigurationSection.SectionInformation.GetRawXml());

                if (ConfigurationSectionXml.DocumentElement.Attributes["file"] == null)
                {
                    foreach (XmlNode ApplicationSettingsValue in ConfigurationSectionXml.ChildNodes[0])
                    {
                        if (ApplicationSettingsValue.Attributes?[SETTING_KEY_NAME]?.Value == KeyName)
                        {
                            return ApplicationSettingsValue.Attributes[SETTING_VALUE_NAME].Value;
                        }
                    }
                }
                else
                {
                    // The redirect target is looked up in the entry assembly's folder, not the
                    // current directory this method started from.
                    return GetConfigValueFromPathName(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), ConfigurationSectionXml.DocumentElement.Attributes["file"].Value), SectionName, KeyName);
                }
            }
            catch (XmlException XmlException)
            {
                string XmlExceptionMessage;
                XmlExceptionMessage = XmlException.Message;
            }

            return string.Empty;
        }
        /// <summary>
        /// Opens the file at PathName as a whole configuration file and looks up the same
        /// SectionName again. A redirect target must therefore be a full configuration file that
        /// contains that section, not a bare section fragment. If the target's section also has a
        /// "file" attribute, that attribute is followed in turn.
        /// </summary>
        public static string GetConfigValueFromPathName(string PathName, string SectionName, string KeyName)
        {
            ExeConfigurationFileMap ExeConfigurationFileMap;
            System.Configuration.Configuration ExeConfiguration;
            ConfigurationSection ConfigurationSection;
            XmlDocument ConfigurationSectionXml;
            ExeConfigurationFileMap = new ExeConfigurationFileMap();
            // The path is used exactly as given, with no folder or extension added.
            ExeConfigurationFileMap.ExeConfigFilename = PathName;
            ExeConfiguration = ConfigurationManager.OpenMappedExeConfiguration(ExeConfigurationFileMap, ConfigurationUserLevel.None);
            ConfigurationSection = ExeConfiguration.GetSection(SectionName);
            ConfigurationSectionXml = new XmlDocument();

            try
            {
                ConfigurationSectionXml.LoadXml(ConfigurationSection.SectionInformation.GetRawXml());

                if (ConfigurationSectionXml.DocumentElement.Attributes["file"] == null)
                {
                    foreach (XmlNode ApplicationSettingsValue in ConfigurationSectionXml.ChildNodes[0])
                    {
                        if (ApplicationSettingsValue.Attributes?[SETTING_KEY_NAME]?.Value == KeyName)
                        {
                            return ApplicationSettingsValue.Attributes[SETTING_VALUE_NAME].Value;
                        }
                    }
                }
                else
                {
                    // PathName's own folder plays no part here: the target's name is always
                    // combined with the entry assembly's folder.
                    return GetConfigValueFromPathName(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), ConfigurationSectionXml.DocumentElement.Attributes["file"].Value), SectionName, KeyName);
                }
            }
            catch (XmlException XmlException)
            {
                string XmlExceptionMessage;
                XmlExceptionMessage = XmlException.Message;
            }

            return string.Empty;
        }

        /// <summary>
        /// Replaces the section's element in the configuration's file with the edited one. Mono's
        /// Configuration.Save leaves out a section whose raw XML was set, so the file is written here.
        /// </summary>
        private static void SaveSection(System.Configuration.Configuration ExeConfiguration, string SectionName, XmlDocument ConfigurationSectionXml)
        {
            // The file is reloaded from disk instead of being saved through the Configuration
            // object, so only this one section element changes in the written file.
            XmlDocument FileXml = new XmlDocument();
            FileXml.Load(ExeConfiguration.FilePath);
            // SectionName is used as an XPath relative to the root element. "appSettings" finds a
            // direct child of the root, and a grouped name like "myGroup/mySection" walks down one
            // level per step. The section must appear as an element in this file itself.
            XmlNode SectionXml = FileXml.DocumentElement.SelectSingleNode(SectionName);
            // ImportNode makes a deep copy owned by FileXml. ReplaceChild only accepts nodes that
            // belong to the same document, so the edited element from the other XmlDocument cannot
            // be inserted directly.
            SectionXml.ParentNode.ReplaceChild(FileXml.ImportNode(ConfigurationSectionXml.DocumentElement, true), SectionXml);
            FileXml.Save(ExeConfiguration.FilePath);
        }
        /// <summary>
        /// Writes to the running executable's own configuration, matching the read overload with no
        /// file argument.
        /// </summary>
        public static void SetConfigValue(string SectionName, string KeyName, string Value)
        {
            SetConfigValue(Assembly.GetEntryAssembly().Location, SectionName, KeyName, Value);
        }
        /// <summary>
        /// Unlike the reads, this updates every entry whose key matches, not only the first. For
        /// example, with two entries keyed "Port" and Value "8080", both end up as "8080". If no
        /// entry matches, nothing is added, yet the section is still written back unchanged.
        /// </summary>
        public static void SetConfigValue(string FileName, string SectionName, string KeyName, string Value)
        {
            System.Configuration.Configuration ExeConfiguration;
            ConfigurationSection ConfigurationSection;
            XmlDocument ConfigurationSectionXml;
            ExeConfiguration = ConfigurationManager.OpenExeConfiguration(FileName);
            ConfigurationSection = ExeConfiguration.GetSection(SectionName);
            ConfigurationSectionXml = new XmlDocument();

            try
            {
                ConfigurationSectionXml.LoadXml(ConfigurationSection.SectionInformation.GetRawXml());

                if (ConfigurationSectionXml.DocumentElement.Attributes["file"] == null)
                {
                    foreach (XmlNode ApplicationSettingsValue in ConfigurationSectionXml.ChildNodes[0])
                    {
                        if (ApplicationSettingsValue.Attributes?[SETTING_KEY_NAME]?.Value == KeyName)
                        {
                            // This only changes the text of an existing "value" attribute; no
                            // attribute or entry is created.
                            ApplicationSettingsValue.Attributes[SETTING_VALUE_NAME].Value = Value;
                        }
                    }
                    // The edited XML is written back as the section's element in the file the
                    // configuration was opened from.
                    SaveSection(ExeConfiguration, SectionName, ConfigurationSectionXml);
                }
                else
                {
                    // Same redirect rule as on reads: the file the "file" value names, in the
                    // entry assembly's folder.
                    SetConfigValueFromPathName(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), ConfigurationSectionXml.DocumentElement.Attributes["file"].Value), SectionName, KeyName, Value);
                }
            }
            catch (XmlException XmlException)
            {
                // A malformed section ends the call silently with nothing written; only
                // XmlException is caught here.
                string XmlExceptionMessage;
                XmlExceptionMessage = XmlException.Message;
            }
        }
        /// <summary>
        /// Finds the file the same way as GetConfigValueFromFile: FileName is combined with the
        /// current directory unless it is rooted.
        /// </summary>
        public static void SetConfigValueFromFile(string FileName, string SectionName, string KeyName, string Value)
        {
            ExeConfigurationFileMap ExeConfigurationFileMap;
            System.Configuration.Configuration ExeConfiguration;
            ConfigurationSection ConfigurationSection;
            XmlDocument ConfigurationSectionXml;
            ExeConfigurationFileMap = new ExeConfigurationFileMap();
            // A relative FileName is tied to the current directory at call time, so a change of
            // directory between a read and a write can hit different files.
            ExeConfigurationFileMap.ExeConfigFilename = Path.Combine(Environment.CurrentDirectory, FileName);
            ExeConfiguration = ConfigurationManager.OpenMappedExeConfiguration(ExeConfigurationFileMap, ConfigurationUserLevel.None);
            ConfigurationSection = ExeConfiguration.GetSection(SectionName);
            ConfigurationSectionXml = new XmlDocument();

            try
            {
                ConfigurationSectionXml.LoadXml(ConfigurationSection.SectionInformation.GetRawXml());

                if (ConfigurationSectionXml.DocumentElement.Attributes["file"] == null)
                {
                    foreach (XmlNode ApplicationSettingsValue in ConfigurationSectionXml.ChildNodes[0])
                    {
                        if (ApplicationSettingsValue.Attributes?[SETTING_KEY_NAME]?.Value == KeyName)
                        {
                            ApplicationSettingsValue.Attributes[SETTING_VALUE_NAME].Value = Value;
                        }
                    }
                    SaveSection(ExeConfiguration, SectionName, ConfigurationSectionXml);
                }
                else
                {
                    // The write lands in the redirect target, not in the file opened here, which
                    // is left as it was.
                    SetConfigValueFromPathName(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), ConfigurationSectionXml.DocumentElement.Attributes["file"].Value), SectionName, KeyName, Value);
                }
            }
            catch (XmlException XmlException)
            {
                string XmlExceptionMessage;
                XmlExceptionMessage = XmlException.Message;
            }
        }
        /// <summary>
        /// Writes into the configuration file at PathName, following any further "file" redirects
        /// before saving.
        /// </summary>
        public static void SetConfigValueFromPathName(string PathName, string SectionName, string KeyName, string Value)
        {
            ExeConfigurationFileMap ExeConfigurationFileMap;
            System.Configuration.Configuration ExeConfiguration;
            ConfigurationSection ConfigurationSection;
            XmlDocument ConfigurationSectionXml;
            ExeConfigurationFileMap = new ExeConfigurationFileMap();
            ExeConfigurationFileMap.ExeConfigFilename = PathName;
            ExeConfiguration = ConfigurationManager.OpenMappedExeConfiguration(ExeConfigurationFileMap, ConfigurationUserLevel.None);
            ConfigurationSection = ExeConfiguration.GetSection(SectionName);
            ConfigurationSectionXml = new XmlDocument();

            try
            {
                ConfigurationSectionXml.LoadXml(ConfigurationSection.SectionInformation.GetRawXml());

                if (ConfigurationSectionXml.DocumentElement.Attributes["file"] == null)
                {
                    foreach (XmlNode ApplicationSettingsValue in ConfigurationSectionXml.ChildNodes[0])
                    {
                        if (ApplicationSettingsValue.Attributes?[SETTING_KEY_NAME]?.Value == KeyName)
                        {
                            ApplicationSettingsValue.Attributes[SETTING_VALUE_NAME].Value = Value;
                        }
                    }
                    // ExeConfiguration.FilePath is PathName here, so SaveSection rewrites that
                    // same file.
                    SaveSection(ExeConfiguration, SectionName, ConfigurationSectionXml);
                }
                else
                {
                    SetConfigValueFromPathName(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), ConfigurationSectionXml.DocumentElement.Attributes["file"].Value), SectionName, KeyName, Value);
                }
            }
            catch (XmlException XmlException)
            {
                string XmlExceptionMessage;
                XmlExceptionMessage = XmlException.Message;
            }
        }
    }
}
