/*
 * Reads and writes one XML settings file, held in memory as a shared XmlDocument that the
 * constructor loads from a path it also keeps as the default save target. Read methods turn
 * child-node text and attributes into ConfigurationSettings objects or SNMP property lists, and
 * fall back to fixed defaults when the text is empty. Save methods write values back into the same
 * in-memory nodes and then persist the whole document. The two CheckAndUpdate methods read the
 * settings block, encrypt any credential not yet recognised as encrypted, and rewrite the block
 * only when something changed; on the way they convert intervals from the milliseconds stored in
 * the file to minutes and back. Most methods catch and log exceptions and report failure through
 * default values, false or an error Result, while ReadServiceConnectorAppSettings lets them reach
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using DocuBoard.Common.Enumerations;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.General;
using DocuBoard.Contracts.SNMP.DataObjects;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;

namespace DocuBoard.BL.General
{
    /// <summary>
    /// Holds no data beyond the document and its path, so every method on one instance sees the
    /// node edits made by earlier calls. That includes edits left in memory when a save method
    /// failed partway, which the next successful save on the same instance writes to disk.
    /// </summary>
    public class XMLSaveReader : IXMLSaveReader
    {
        #region Property

        /// <summary>
        /// The document that every method reads and writes. It is public and settable, and
        /// SaveSnmpDataInXML replaces it with a freshly built document, after which the other
        /// methods of this instance work on that new document instead of the loaded file.
        /// </summary>
        public XmlDocument xmlDoc { get; set; }

        /// <summary>
        /// Set from the constructor path before loading is attempted, so it holds the path even
        /// when loading fails. Only the save methods that take no path argument write here; the
        /// others save to the path they are given.
        /// </summary>
        private string xmlFileLocation { get; set; }

        #endregion

        /// <summary>
        /// Construction does not throw when loading fails, because the loader catches and logs the
        /// error. With a missing file the document stays empty, so later selections find no nodes
        /// and the read methods return their freshly created defaults.
        /// </summary>
        public XMLSaveReader(string xmlDocLocation)
        {
            xmlDoc = new XmlDocument();
            // Passes the property itself, so the loader's parameter of the same name and the
            // property refer to one instance and the loaded content lands in the shared document.
            LoadFileToXmlDoc(xmlDoc, xmlDocLocation);
        }

        /// <summary>
        /// Reads the service configuration setting.
        /// </summary>
        /// <returns></returns>
        public ConfigurationSettings ReadServiceCollectorConfigurationSetting()
        {
            // Built fresh on each call, so when no settings node matches, every field keeps the
            // ConfigurationSettings constructor defaults rather than the empty-text fallbacks used
            // below.
            ConfigurationSettings configurationSettings = new ConfigurationSettings();
            configurationSettings.ConnectionSetting = new ConnectionSettings();

            // Any failure inside the loop is logged and the partly filled object is still
            // returned, keeping every field assigned before the failure. A missing child node
            // gives a NullReferenceException on InnerText, and text that is not a number gives a
            // FormatException.
            try
            {
                XmlNodeList xmlNodeList = xmlDoc.SelectNodes(GeneralConstants.ServiceCollectorSettingsXmlNodeSelection);
                // When several nodes match, each pass overwrites the same fields, so the last
                // matching node wins. With no match the loop is skipped entirely.
                foreach (XmlNode node in xmlNodeList)
                {
                    configurationSettings.ConnectionSetting.Username =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForUsername).InnerText;

                    // Credential text is copied as it stands. The CheckAndUpdate methods store
                    // encrypted values in these nodes, and this reader does not decrypt them.
                    configurationSettings.ConnectionSetting.Password =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForPassword).InnerText;

                    configurationSettings.ConnectionSetting.WebserviceUrl =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForWebServiceUrl).InnerText;

                    configurationSettings.ConnectionSetting.WebserviceAlternativUrl =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForAlternativWebServiceUrl).InnerText;

                    // Only the exact empty string maps to 0. Any other text goes to
                    // Convert.ToInt32, so "42" gives 42, while "abc" or a value above int.MaxValue
                    // throws and ends the loop through the catch.
                    configurationSettings.CustomerI3D =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForCustomerI3D).InnerText == string.Empty
                            ? 0
                            : Convert.ToInt32(node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForCustomerI3D)
                                .InnerText);


                    //Service Collector Configuration

                    configurationSettings.ServiceConnectorServiceInventoryInterval =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorServiceInventory)
                            .InnerText == string.Empty
                            ? 600000
                            : Convert.ToInt32(node
                                .SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorServiceInventory)
                                .InnerText);

                    // As for the inventory interval above, empty text falls back to 600000, and
                    // otherwise the text must parse as a whole number. The CheckAndUpdate methods
                    // treat these values as milliseconds, so the fallback is ten minutes in the
                    // file's unit. The same fallback applies to every interval read in this loop.
                    configurationSettings.ServiceConnectorSystemCrawlerInstallerInterval =
                        node.SelectSingleNode(
                                GeneralConstants.XmlNodeSelectionForServiceConnectorSystemCrawlerInstaller)
                            .InnerText == string.Empty
                            ? 600000
                            : Convert.ToInt32(node
                                .SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorSystemCrawlerInstaller)
                                .InnerText);

                    configurationSettings.ServiceConnectorSystemCrawlerStatusInterval =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorSystemCrawlerStatus)
                            .InnerText == string.Empty
                            ? 600000
                            : Convert.ToInt32(node
                                .SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorSystemCrawlerStatus)
                                .InnerText);

                    // The four path and name fields use IsNullOrWhiteSpace rather than an equality
                    // test, so text made only of spaces becomes an empty string instead of being
                    // kept as it is.
                    configurationSettings.InstallerLocation =
                        string.IsNullOrWhiteSpace(
                            node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForInstallerLocation)
                                .InnerText)
                            ? string.Empty
                            : node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForInstallerLocation).InnerText;

                    configurationSettings.TargetInstallationLocation =
                        string.IsNullOrWhiteSpace(
                            node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForTargetInstallationLocation)
                                .InnerText)
                            ? string.Empty
                            : node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForTargetInstallationLocation)
                                .InnerText;

                    configurationSettings.MsiName =
                        string.IsNullOrWhiteSpace(node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForMsiName)
                            .InnerText)
                            ? string.Empty
                            : node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForMsiName).InnerText;

                    configurationSettings.ProductName =
                        string.IsNullOrWhiteSpace(
                            node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProductName)
                                .InnerText)
                            ? string.Empty
                            : node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProductName)
                                .InnerText;

                    // This interval uses the same 600000 fallback, even though its node constant
                    // has a different prefix from the others.
                    configurationSettings.SystemCrawlerUpdateStatusInterval =
                        node.SelectSingleNode(GeneralConstants.XmlNodeForSystemCrawlerUpdateStatus).InnerText ==
                        string.Empty
                            ? 600000
                            : Convert.ToInt32(node
                                .SelectSingleNode(GeneralConstants.XmlNodeForSystemCrawlerUpdateStatus)
                                .InnerText);

                    // The monitoring URL is copied as it stands, with no fallback, so empty or
                    // whitespace text is returned unchanged.
                    configurationSettings.MonitoringWebsiteUrl =
                        node.SelectSingleNode(GeneralConstants.XmlNodeForMonitoringWebsiteUrl).InnerText;


                    //new Updater 
                    configurationSettings.ServiceConnectorUpdaterVersionCheckInterval =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForUpdaterVersionCheck).InnerText == string.Empty
                            ? 600000
                            : Convert.ToInt32(node
                                .SelectSingleNode(GeneralConstants.XmlNodeSelectionForUpdaterVersionCheck)
                                .InnerText);

                    // Empty updater installer text also falls back to 600000. A decimal such as
                    // "600000.5" is rejected by Convert.ToInt32 and ends the read.
                    configurationSettings.ServiceConnectorUpdaterInstallerInterval =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorUpdaterInstaller)
                            .InnerText == string.Empty
                            ? 600000
                            : Convert.ToInt32(node
                                .SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorUpdaterInstaller)
                                .InnerText);

                    // The uninstall interval follows the same rule: empty text gives 600000, and a
                    // whole number is parsed as is.
                    configurationSettings.ServiceConnectorSystemCrawlerUninstallInterval =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorServiceSystemCrawlerUninstall)
                            .InnerText == string.Empty
                            ? 600000
                            : Convert.ToInt32(node
                                .SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorServiceSystemCrawlerUninstall)
                                .InnerText);

                    if (configurationSettings.ConnectionSetting == null)
                    {
                        configurationSettings.ConnectionSetting = new ConnectionSettings();
                    }

                    // Empty text gives false. Other text goes through Convert.ToBoolean, which
                    // accepts "true" or "false" in any letter case; text such as "1" or "yes"
                    // throws a FormatException and ends the read through the catch.
                    configurationSettings.ConnectionSetting.IsProxyEnable =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyEnable).InnerText == string.Empty
                            ? false
                            : Convert.ToBoolean(node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyEnable)
                                .InnerText);

                    // The proxy address is taken as it stands, without validation.
                    configurationSettings.ConnectionSetting.ProxyAddressUrl =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyAddress).InnerText;

                    // Port text follows the same rule as the customer id: empty gives 0, and
                    // anything else must parse as an int.
                    configurationSettings.ConnectionSetting.ProxyPort =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyPort).InnerText == string.Empty
                            ? 0
                            : Convert.ToInt32(node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyPort)
                                .InnerText);

                    // The proxy username and password are returned as stored, which may be the
                    // encrypted form written by the CheckAndUpdate methods.
                    configurationSettings.ConnectionSetting.ProxyUsername =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyUsername).InnerText;

                    configurationSettings.ConnectionSetting.ProxyPassword =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyPassword).InnerText;
                }
            }
            catch (Exception ex)
            {
                // Logging is the only trace of a failure, so callers cannot tell a partly read
                // object from a complete one.
                DocuBoardLogging.DocuBoardBllLogger.Error(ex);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Reads the service connector application settings.
        /// </summary>
        /// <param name="configurationSetting">The configuration setting.</param>
        /// <returns></returns>
        public ConfigurationSettings ReadServiceConnectorAppSettings(ConfigurationSettings configurationSetting)
        {
            // This method has no try block. A missing root or inner node leaves a null that the
            // next SelectSingleNode or SelectNodes call dereferences, and the resulting
            // NullReferenceException reaches the caller.
            XmlNode appSettingsRootNode = xmlDoc.SelectSingleNode(GeneralConstants.ServiceConnectorAppSettings);
            XmlNode appSettingsNode = appSettingsRootNode.SelectSingleNode(GeneralConstants.ServiceConnectorRootNode);
            XmlNodeList xmlNodeList = appSettingsNode.SelectNodes(GeneralConstants.XmlNodeSelectionForAppSetting);

            // Each appSetting node is matched by position: its first attribute is compared with
            // the known tags and its second attribute holds the value. Reordering the attributes
            // in the file therefore stops a setting from matching, or makes it read the wrong
            // text.
            foreach (XmlNode node in xmlNodeList)
            {
                // The -1 start value never reaches the settings. int.TryParse sets its out
                // argument to 0 when parsing fails, so a value of "1" stores 1 while "yes" or an
                // empty value stores 0.
                int enabledFlag = -1;

                // Tags are compared with ordinal, case-sensitive string equality, so a key that
                // differs only in letter case is ignored, and the matching property keeps whatever
                // the caller passed in.
                if (node.Attributes[0] != null && node.Attributes[0].Value == GeneralConstants.ServiceInventoryXmlTag)
                {
                    if (node.Attributes[1] != null)
                    {
                        int.TryParse(node.Attributes[1].Value.ToString(), out enabledFlag);
                        // Writes straight into the caller's object, which is also the return
                        // value. A setting whose tag never appears in the file is left unchanged.
                        configurationSetting.RunServiceConnectorServiceInventory = enabledFlag;
                    }
                }

                if (node.Attributes[0] != null &&
                    node.Attributes[0].Value == GeneralConstants.SystemCrawlerInstallerXmlTag)
                {
                    if (node.Attributes[1] != null)
                    {
                        int.TryParse(node.Attributes[1].Value.ToString(), out enabledFlag);
                        configurationSetting.RunServiceConnectorSystemCrawlerInstaller = enabledFlag;
                    }
                }

                if (node.Attributes[0] != null && node.Attributes[0].Value == GeneralConstants.SystemCrawlerStatusTag)
                {
                    if (node.Attributes[1] != null)
                    {
                        int.TryParse(node.Attributes[1].Value.ToString(), out enabledFlag);
                        configurationSetting.RunServiceConnectorSystemCrawlerStatus = enabledFlag;
                    }
                }

                if (node.Attributes[0] != null &&
                    node.Attributes[0].Value == GeneralConstants.SystemUpdateCrawlerStatusTag)
                {
                    if (node.Attributes[1] != null)
                    {
                        int.TryParse(node.Attributes[1].Value.ToString(), out enabledFlag);
                        configurationSetting.RunSystemCrawlerUpdateStatus = enabledFlag;
                    }
                }

                // new updater


                if (node.Attributes[0] != null && node.Attributes[0].Value == GeneralConstants.RunUpdaterVersionCheckTag)
                {
                    if (node.Attributes[1] != null)
                    {
                        int.TryParse(node.Attributes[1].Value.ToString(), out enabledFlag);
                        configurationSetting.RunServiceConnectorUpdaterVersionCheck = enabledFlag;
                    }
                }

                if (node.Attributes[0] != null && node.Attributes[0].Value == GeneralConstants.RunUpdaterInstallerTag)
                {
                    if (node.Attributes[1] != null)
                    {
                        int.TryParse(node.Attributes[1].Value.ToString(), out enabledFlag);
                        configurationSetting.RunServiceConnectorUpdaterInstaller = enabledFlag;
                    }
                }

                // The tag checks are independent, so if two appSetting nodes carry the same key,
                // the value from the later one is kept.
                if (node.Attributes[0] != null && node.Attributes[0].Value == GeneralConstants.SystemCrawlerUninstallTag)
                {
                    if (node.Attributes[1] != null)
                    {
                        int.TryParse(node.Attributes[1].Value.ToString(), out enabledFlag);
                        configurationSetting.RunServiceConnectorSystemCrawlerUninstall = enabledFlag;
                    }
                }
            }

            // Returns the same instance that was passed in, not a copy.
            return configurationSetting;
        }

        /// <summary>
        /// Save the service connector application setting
        /// </summary>
        /// <param name="configurationSetting">The configuration setting.</param>
        /// <returns></returns>
        public bool SaveServiceConnectorAppSettings(ConfigurationSettings configurationSetting)
        {
            // Stays false if anything throws before the document is written, including a missing
            // root node or a failed file write.
            bool saved = false;

            try
            {
                XmlNode appSettingsRootNode = xmlDoc.SelectSingleNode(GeneralConstants.ServiceConnectorAppSettings);
                XmlNode appSettingsNode = appSettingsRootNode.SelectSingleNode(GeneralConstants.ServiceConnectorRootNode);
                XmlNodeList xmlNodeList = appSettingsNode.SelectNodes(GeneralConstants.XmlNodeSelectionForAppSetting);

                foreach (XmlNode node in xmlNodeList)
                {
                    // Uses the same positional attribute rule as the reader. Only nodes whose
                    // first attribute equals a known tag are touched, and their second attribute
                    // is overwritten; nodes with other keys are left as they are.
                    if (node.Attributes[0] != null && node.Attributes[0].Value == GeneralConstants.ServiceInventoryXmlTag)
                    {
                        if (node.Attributes[1] != null)
                        {
                            // int.ToString writes a plain number such as "1" or "0", which the
                            // reader's int.TryParse accepts back.
                            node.Attributes[1].Value = configurationSetting.RunServiceConnectorServiceInventory.ToString();
                        }
                    }

                    if (node.Attributes[0] != null &&
                        node.Attributes[0].Value == GeneralConstants.SystemCrawlerInstallerXmlTag)
                    {
                        if (node.Attributes[1] != null)
                        {
                            node.Attributes[1].Value = configurationSetting.RunServiceConnectorSystemCrawlerInstaller.ToString();
                        }
                    }

                    if (node.Attributes[0] != null && node.Attributes[0].Value == GeneralConstants.SystemCrawlerStatusTag)
                    {
                        if (node.Attributes[1] != null)
                        {
                            node.Attributes[1].Value = configurationSetting.RunServiceConnectorSystemCrawlerStatus.ToString();
                        }
                    }

                    if (node.Attributes[0] != null &&
                        node.Attributes[0].Value == GeneralConstants.SystemUpdateCrawlerStatusTag)
                    {
                        if (node.Attributes[1] != null)
                        {
                            node.Attributes[1].Value = configurationSetting.RunSystemCrawlerUpdateStatus.ToString(); ;
                        }
                    }

                    // new updater

                    if (node.Attributes[0] != null && node.Attributes[0].Value == GeneralConstants.RunUpdaterVersionCheckTag)
                    {
                        if (node.Attributes[1] != null)
                        {
                            node.Attributes[1].Value = configurationSetting.RunServiceConnectorUpdaterVersionCheck.ToString();
                        }
                    }
                    if (node.Attributes[0] != null && node.Attributes[0].Value == GeneralConstants.RunUpdaterInstallerTag)
                    {
                        if (node.Attributes[1] != null)
                        {
                            node.Attributes[1].Value = configurationSetting.RunServiceConnectorUpdaterInstaller.ToString();
                        }
                    }
                    if (node.Attributes[0] != null && node.Attributes[0].Value == GeneralConstants.SystemCrawlerUninstallTag)
                    {
                        if (node.Attributes[1] != null)
                        {
                            node.Attributes[1].Value = configurationSetting.RunServiceConnectorSystemCrawlerUninstall.ToString();
                        }
                    }
                }

                // Saves the whole in-memory document to the path given at construction, so any
                // other unsaved edits made earlier on this instance are written too.
                xmlDoc.Save(xmlFileLocation);
                saved = true;
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex);
            }

            return saved;
        }

        /// <summary>
        /// Reads the system crawler configuration setting.
        /// </summary>
        /// <returns></returns>
        public ConfigurationSettings ReadSystemCrawlerConfigurationSetting()
        {
            // Follows the same read pattern as ReadServiceCollectorConfigurationSetting, but
            // covers only the credentials, both URLs, the customer id and the crawler interval.
            // Fields it does not read keep their constructor defaults.
            ConfigurationSettings configurationSettings = new ConfigurationSettings();
            configurationSettings.ConnectionSetting = new ConnectionSettings();

            try
            {
                XmlNodeList xmlNodeList = xmlDoc.SelectNodes(GeneralConstants.ServiceCollectorSettingsXmlNodeSelection);
                // The last matching node wins, and when nothing matches the loop is skipped and
                // the defaults come back.
                foreach (XmlNode node in xmlNodeList)
                {
                    configurationSettings.ConnectionSetting.Username =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForUsername).InnerText;

                    configurationSettings.ConnectionSetting.Password =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForPassword).InnerText;

                    configurationSettings.ConnectionSetting.WebserviceUrl =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForWebServiceUrl).InnerText;

                    configurationSettings.ConnectionSetting.WebserviceAlternativUrl =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForAlternativWebServiceUrl).InnerText;

                    configurationSettings.CustomerI3D =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForCustomerI3D).InnerText == string.Empty
                            ? 0
                            : Convert.ToInt32(node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForCustomerI3D)
                                .InnerText);

                    // Unlike the service collector intervals, empty crawler interval text falls
                    // back to 0 rather than 600000. The value is returned in the file's unit, with
                    // no conversion to minutes.
                    configurationSettings.SystemCrawlerServiceInterval =
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForSystemCrawlerService).InnerText ==
                        string.Empty
                            ? 0
                            : Convert.ToInt32(node
                                .SelectSingleNode(GeneralConstants.XmlNodeSelectionForSystemCrawlerService).InnerText);
                }
            }
            catch (Exception ex)
            {
                // The catch keeps whatever was assigned before the failure, so a missing crawler
                // interval node still leaves the credentials and URLs filled in.
                DocuBoardLogging.DocuBoardBllLogger.Error(ex);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Writes the credentials, both URLs, the customer id and the crawler interval into every
        /// matching settings node, then saves the document to the construction path. Returns true
        /// only after the save completes.
        /// </summary>
        public bool SaveSystemCrawlerConfigurationSetting(ConfigurationSettings configurationSettingsData)
        {
            bool isSave = false;

            try
            {
                XmlNodeList xmlNodeList = xmlDoc.SelectNodes(GeneralConstants.ServiceCollectorSettingsXmlNodeSelection);
                foreach (XmlNode node in xmlNodeList)
                {
                    // A null ConnectionSetting on the argument or a missing child node throws
                    // here. The catch then returns false, but nodes already assigned in this pass
                    // stay changed in memory and are written by the next successful save on this
                    // instance.
                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForUsername).InnerText =
                        configurationSettingsData.ConnectionSetting.Username;

                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForPassword).InnerText =
                        configurationSettingsData.ConnectionSetting.Password;

                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForWebServiceUrl).InnerText =
                        configurationSettingsData.ConnectionSetting.WebserviceUrl;

                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForAlternativWebServiceUrl).InnerText =
                        configurationSettingsData.ConnectionSetting.WebserviceAlternativUrl;

                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForCustomerI3D).InnerText =
                        configurationSettingsData.CustomerI3D.ToString();

                    // The interval is written as given, so the caller has to supply it in the unit
                    // the file holds; the CheckAndUpdate methods read that unit as milliseconds.
                    // For example, 600000 is written as "600000".
                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForSystemCrawlerService).InnerText =
                        configurationSettingsData.SystemCrawlerServiceInterval.ToString();
                }

                // The save runs and true is returned even when no node matched and nothing was
                // changed.
                xmlDoc.Save(xmlFileLocation);
                isSave = true;
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex);
                isSave = false;
            }

            return isSave;
        }

        /// <summary>
        /// Save the service collector setting
        /// </summary>
        /// <param name="configurationSettingsData"></param>
        /// <returns></returns>
        public bool SaveServiceCollectorConfigurationSetting(ConfigurationSettings configurationSettingsData)
        {
            // Stays false unless the document was written to disk without an exception.
            bool isSave = false;

            try
            {
                // Writes the credentials, the customer id and four of the intervals. The system
                // crawler installer, status and update-status intervals and all proxy fields are
                // not touched, so their nodes keep their current text.
                XmlNodeList xmlNodeList = xmlDoc.SelectNodes(GeneralConstants.ServiceCollectorSettingsXmlNodeSelection);
                foreach (XmlNode node in xmlNodeList)
                {
                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForUsername).InnerText =
                        configurationSettingsData.ConnectionSetting.Username;

                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForPassword).InnerText =
                        configurationSettingsData.ConnectionSetting.Password;

                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForWebServiceUrl).InnerText =
                        configurationSettingsData.ConnectionSetting.WebserviceUrl;

                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForAlternativWebServiceUrl).InnerText =
                        configurationSettingsData.ConnectionSetting.WebserviceAlternativUrl;

                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForCustomerI3D).InnerText =
                        configurationSettingsData.CustomerI3D.ToString();

                    // Each interval is written as its ToString text, in whatever unit the caller
                    // holds, with no conversion from minutes.
                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorServiceInventory)
                        .InnerText =
                        configurationSettingsData.ServiceConnectorServiceInventoryInterval.ToString();

                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForUpdaterVersionCheck).InnerText =
                        configurationSettingsData.ServiceConnectorUpdaterVersionCheckInterval.ToString();

                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorUpdaterInstaller).InnerText =
                        configurationSettingsData.ServiceConnectorUpdaterInstallerInterval.ToString();

                    node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorServiceSystemCrawlerUninstall)
                        .InnerText =
                        configurationSettingsData.ServiceConnectorSystemCrawlerUninstallInterval.ToString();
                }

                // Persists the whole document, including any edits left by earlier calls on this
                // instance.
                xmlDoc.Save(xmlFileLocation);
                isSave = true;
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex);
                isSave = false;
            }

            return isSave;
        }

        /// <summary>
        /// Reads the configuration
        /// </summary>
        /// <returns></returns>
        public List<SNMPOIDInformation> ReadConfig()
        {
            // Builds one SNMPOIDInformation per matching element, in document order.
            List<SNMPOIDInformation> DataList = new List<SNMPOIDInformation>();

            try
            {
                XmlNodeList xmlNodeList = xmlDoc.SelectNodes(GeneralConstants.ProperyValueList);
                foreach (XmlNode xmlNode in xmlNodeList)
                {
                    SNMPOIDInformation pop = new SNMPOIDInformation();
                    // Attributes are looked up by name, so their order does not matter here,
                    // unlike for the appSetting nodes. A missing attribute makes the indexer
                    // return null, and the Value access then throws.
                    pop.Property = xmlNode.Attributes[GeneralConstants.OIDName].Value;
                    pop.Value = xmlNode.Attributes[GeneralConstants.OIDValue].Value;
                    DataList.Add(pop);
                }
            }
            catch (Exception ex)
            {
                // On failure the list read so far is returned, not an empty one.
                DocuBoardLogging.DocuBoardBllLogger.Error(ex);
            }

            return DataList;
        }

        /// <summary>
        /// Save the snmp oid and its value inside the xml for snmp property
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="DataList">The data list.</param>
        /// <returns></returns>
        public bool SaveSnmpDataInXML(string path, List<SNMPOIDInformation> DataList)
        {
            bool saved = false;
            try
            {
                // Discards the loaded document and builds a new one. From here on, every other
                // method of this instance works on this SNMP document, while xmlFileLocation still
                // holds the original path, so later saves through the methods without a path
                // argument write this document there.
                xmlDoc = new XmlDocument();
                // The declaration takes its version and encoding from constants; the standalone
                // attribute is left out by passing null.
                XmlNode declarationNode = xmlDoc.CreateXmlDeclaration(GeneralConstants.XMLFileVersion,
                    GeneralConstants.XMLFileEncoding, null);
                xmlDoc.AppendChild(declarationNode);
                XmlNode mainRootNode = xmlDoc.CreateElement(GeneralConstants.MainRoot);
                xmlDoc.AppendChild(mainRootNode);

                // Each item becomes one element with a name attribute and a value attribute, the
                // same pair ReadConfig looks up by name. A null list throws and returns false,
                // after the shared document has already been replaced.
                foreach (SNMPOIDInformation pop in DataList)
                {
                    XmlNode nod = xmlDoc.CreateElement(GeneralConstants.ProperyElement);

                    XmlAttribute att = xmlDoc.CreateAttribute(GeneralConstants.OIDName);
                    att.Value = pop.Property;
                    nod.Attributes.Append(att);

                    XmlAttribute attr = xmlDoc.CreateAttribute(GeneralConstants.OIDValue);
                    attr.Value = pop.Value;
                    nod.Attributes.Append(attr);

                    mainRootNode.AppendChild(nod);
                }

                // Saves to the given path, not to xmlFileLocation.
                xmlDoc.Save(path);
                saved = true;
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex);
                saved = false;
            }

            return saved;
        }

        /// <summary>
        /// Checks the and update service connector configuration setting.
        /// </summary>
        /// <param name="xmlFileLocation">The XML file location.</param>
        /// <returns></returns>
        public bool CheckAndUpdateServiceConnectorConfigurationSetting(string xmlFileLocation)
        {
            // Stays false both when nothing needed changing and when an exception occurred, so the
            // return value only tells whether the file was rewritten.
            bool isSave = false;
            try
            {
                // Filled from the file only to carry values between the read and the write-back
                // below; it is not returned.
                ConfigurationSettings configurationSettings = new ConfigurationSettings();
                configurationSettings.ConnectionSetting = new ConnectionSettings();

                // Only the first matching node is read and rewritten, unlike the read methods that
                // loop over all matches. If nothing matches, node is null and the first
                // GetValueFromNode call throws, ending in the catch with false.
                XmlNode node = xmlDoc.SelectSingleNode(GeneralConstants.ServiceCollectorSettingsXmlNodeSelection);
                // GetValueFromNode turns a missing child into an empty string, so absent nodes
                // read as empty instead of throwing. The write-back below does not have that
                // protection.
                configurationSettings.ConnectionSetting.Username =
                    GetValueFromNode(node, GeneralConstants.XmlNodeSelectionForUsername);

                configurationSettings.ConnectionSetting.Password =
                    GetValueFromNode(node, GeneralConstants.XmlNodeSelectionForPassword);

                configurationSettings.ConnectionSetting.WebserviceUrl =
                    GetValueFromNode(node, GeneralConstants.XmlNodeSelectionForWebServiceUrl);

                // Whitespace-only text counts as empty here and gives false. Other text must be
                // "true" or "false" in any letter case, or Convert.ToBoolean throws.
                configurationSettings.ConnectionSetting.IsProxyEnable =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForProxyEnable))
                        ? Convert.ToBoolean(GetValueFromNode(node,
                            GeneralConstants.XmlNodeSelectionForProxyEnable))
                        : false;

                configurationSettings.ConnectionSetting.ProxyAddressUrl =
                    GetValueFromNode(node, GeneralConstants.XmlNodeSelectionForProxyAddress);

                configurationSettings.ConnectionSetting.ProxyPort =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForProxyPort))
                        ? Convert.ToInt32(
                            GetValueFromNode(node,
                                GeneralConstants.XmlNodeSelectionForProxyPort))
                        : 0;

                configurationSettings.ConnectionSetting.ProxyUsername =
                    GetValueFromNode(node, GeneralConstants.XmlNodeSelectionForProxyUsername);

                configurationSettings.ConnectionSetting.ProxyPassword =
                    GetValueFromNode(node, GeneralConstants.XmlNodeSelectionForProxyPassword);

                //Alternativ service Url
                configurationSettings.ServiceConnectorUrl =
                    GetValueFromNode(node, GeneralConstants.XmlNodeSelectionForAlternativWebServiceUrl);

                // The customer id needs non-whitespace text to be parsed; otherwise it is 0.
                configurationSettings.CustomerI3D =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForCustomerI3D))
                        ? Convert.ToInt32(
                            GetValueFromNode(node,
                                GeneralConstants.XmlNodeSelectionForCustomerI3D))
                        : 0;

                // Intervals are parsed as doubles rather than ints, so a fractional value is
                // accepted. Whitespace-only text gives 0, and text that is not a number throws
                // into the catch.
                configurationSettings.SystemCrawlerServiceInterval =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForSystemCrawlerService))
                        ? Convert.ToDouble(
                            GetValueFromNode(node,
                                GeneralConstants.XmlNodeSelectionForSystemCrawlerService))
                        : 0;

                configurationSettings.ServiceConnectorServiceInventoryInterval =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForServiceConnectorServiceInventory))
                        ? Convert.ToDouble(
                            GetValueFromNode(node,
                                GeneralConstants.XmlNodeSelectionForServiceConnectorServiceInventory))
                        : 0;

                configurationSettings.ServiceConnectorSystemCrawlerInstallerInterval =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForServiceConnectorSystemCrawlerInstaller))
                        ? Convert.ToDouble(
                            GetValueFromNode(node,
                                GeneralConstants.XmlNodeSelectionForServiceConnectorSystemCrawlerInstaller))
                        : 0;

                configurationSettings.ServiceConnectorSystemCrawlerStatusInterval =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForServiceConnectorSystemCrawlerStatus))
                        ? Convert.ToDouble(
                            GetValueFromNode(node,
                                GeneralConstants.XmlNodeSelectionForServiceConnectorSystemCrawlerStatus))
                        : 0;

                configurationSettings.ServiceConnectorUpdaterVersionCheckInterval =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForUpdaterVersionCheck))
                        ? Convert.ToDouble(
                            GetValueFromNode(node,
                                GeneralConstants.XmlNodeSelectionForUpdaterVersionCheck))
                        : 0;

                configurationSettings.ServiceConnectorUpdaterInstallerInterval =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForServiceConnectorUpdaterInstaller))
                        ? Convert.ToDouble(
                            GetValueFromNode(node,
                                GeneralConstants.XmlNodeSelectionForServiceConnectorUpdaterInstaller))
                        : 0;

                configurationSettings.ServiceConnectorSystemCrawlerUninstallInterval =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForServiceConnectorServiceSystemCrawlerUninstall))
                        ? Convert.ToDouble(
                            GetValueFromNode(node,
                                GeneralConstants.XmlNodeSelectionForServiceConnectorServiceSystemCrawlerUninstall))
                        : 0;

                configurationSettings.SystemCrawlerUpdateStatusInterval =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeForSystemCrawlerUpdateStatus))
                        ? Convert.ToDouble(
                            GetValueFromNode(node,
                                GeneralConstants.XmlNodeForSystemCrawlerUpdateStatus))
                        : 0;

                configurationSettings.MonitoringWebsiteUrl =
                    GetValueFromNode(node, GeneralConstants.XmlNodeForMonitoringWebsiteUrl);

                // The device name and version are copied as they stand and are not checked,
                // encrypted or converted.
                configurationSettings.ServiceConnectorDeviceName =
                    GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForServiceConnectorDeviceName);
                
                configurationSettings.ServiceConnectorVersion =
                    GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForServiceConnectorVersion);

                //Convert Milliseconds to Minutes

                configurationSettings.SystemCrawlerServiceInterval =
                    ConvertMillisecondsToMinutes(configurationSettings.SystemCrawlerServiceInterval);

                // File values are milliseconds, and after this block every interval is in minutes.
                // For example, 600000 becomes 10 and 90000 becomes 1.5, while an empty node stays
                // 0 through the conversion.
                configurationSettings.ServiceConnectorServiceInventoryInterval =
                    ConvertMillisecondsToMinutes(configurationSettings.ServiceConnectorServiceInventoryInterval);

                configurationSettings.ServiceConnectorSystemCrawlerInstallerInterval =
                    ConvertMillisecondsToMinutes(configurationSettings.ServiceConnectorSystemCrawlerInstallerInterval);

                configurationSettings.ServiceConnectorSystemCrawlerStatusInterval =
                    ConvertMillisecondsToMinutes(configurationSettings.ServiceConnectorSystemCrawlerStatusInterval);

                configurationSettings.ServiceConnectorUpdaterVersionCheckInterval =
                    ConvertMillisecondsToMinutes(configurationSettings.ServiceConnectorUpdaterVersionCheckInterval);

                configurationSettings.ServiceConnectorUpdaterInstallerInterval =
                    ConvertMillisecondsToMinutes(configurationSettings.ServiceConnectorUpdaterInstallerInterval);

                configurationSettings.ServiceConnectorSystemCrawlerUninstallInterval =
                    ConvertMillisecondsToMinutes(configurationSettings.ServiceConnectorSystemCrawlerUninstallInterval);

                configurationSettings.SystemCrawlerUpdateStatusInterval =
                    ConvertMillisecondsToMinutes(configurationSettings.SystemCrawlerUpdateStatusInterval);

                if (configurationSettings != null && configurationSettings.ConnectionSetting != null)
                {
                    // Set when any credential is encrypted or any interval is negative; only then
                    // is the node rewritten and saved.
                    bool isModified = false;

                    // Only non-empty values that IsEncryptedString rejects are encrypted, so a
                    // value already recognised as encrypted is not encrypted a second time when
                    // this method runs again.
                    if (!string.IsNullOrEmpty(configurationSettings.ConnectionSetting.Username) &&
                        !SecurityAesCryptoEngine.IsEncryptedString(configurationSettings.ConnectionSetting.Username))
                    {
                        configurationSettings.ConnectionSetting.Username =
                            SecurityAesCryptoEngine.EncryptData(configurationSettings.ConnectionSetting.Username);
                        isModified = true;
                    }

                    if (!string.IsNullOrEmpty(configurationSettings.ConnectionSetting.Password) &&
                        !SecurityAesCryptoEngine.IsEncryptedString(configurationSettings.ConnectionSetting.Password))
                    {
                        configurationSettings.ConnectionSetting.Password =
                            SecurityAesCryptoEngine.EncryptData(configurationSettings.ConnectionSetting.Password);
                        isModified = true;
                    }

                    if (!string.IsNullOrEmpty(configurationSettings.ConnectionSetting.ProxyUsername) &&
                        !SecurityAesCryptoEngine.IsEncryptedString(configurationSettings.ConnectionSetting.ProxyUsername))
                    {
                        configurationSettings.ConnectionSetting.ProxyUsername =
                            SecurityAesCryptoEngine.EncryptData(configurationSettings.ConnectionSetting.ProxyUsername);
                        isModified = true;
                    }

                    if (!string.IsNullOrEmpty(configurationSettings.ConnectionSetting.ProxyPassword) &&
                        !SecurityAesCryptoEngine.IsEncryptedString(configurationSettings.ConnectionSetting.ProxyPassword))
                    {
                        configurationSettings.ConnectionSetting.ProxyPassword =
                            SecurityAesCryptoEngine.EncryptData(configurationSettings.ConnectionSetting.ProxyPassword);
                        isModified = true;
                    }

                    // Only a negative interval forces a rewrite here. A zero interval, including
                    // one read from an empty node, does not trigger a save on its own, but it is
                    // replaced by the default when another change causes a write.
                    if (configurationSettings.SystemCrawlerServiceInterval < 0)
                    {
                        isModified = true;
                    }

                    if (configurationSettings.ServiceConnectorServiceInventoryInterval < 0)
                    {
                        isModified = true;
                    }

                    if (configurationSettings.ServiceConnectorSystemCrawlerInstallerInterval < 0)
                    {
                        isModified = true;
                    }

                    if (configurationSettings.ServiceConnectorSystemCrawlerStatusInterval < 0)
                    {
                        isModified = true;
                    }

                    if (configurationSettings.ServiceConnectorUpdaterVersionCheckInterval < 0)
                    {
                        isModified = true;
                    }

                    if (configurationSettings.ServiceConnectorUpdaterInstallerInterval < 0)
                    {
                        isModified = true;
                    }

                    if (configurationSettings.ServiceConnectorSystemCrawlerUninstallInterval < 0)
                    {
                        isModified = true;
                    }

                    if (configurationSettings.SystemCrawlerUpdateStatusInterval < 0)
                    {
                        isModified = true;
                    }

                    // Every field of the settings node is rewritten, not only the ones that
                    // changed, so values come out normalised. An empty proxy flag becomes "False",
                    // an empty port becomes "0", and the intervals are converted back to
                    // milliseconds.
                    if (isModified)
                    {
                        // Unlike the reads, each write selects its child directly. A child missing
                        // from the file throws a NullReferenceException here, and the method
                        // returns false without saving, leaving the earlier assignments of this
                        // block in memory.
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForUsername).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.Username
                                : string.Empty;

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForPassword).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.Password
                                : string.Empty;

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForWebServiceUrl).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.WebserviceUrl
                                : string.Empty;

                        // bool.ToString writes "True" or "False", which Convert.ToBoolean reads
                        // back.
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyEnable).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.IsProxyEnable.ToString()
                                : GeneralConstants.XmlNodeConfigurationFlagDefaultValue;

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyAddress).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.ProxyAddressUrl
                                : string.Empty;

                        // int.ToString gives plain digits, such as "8080" or "0" for an empty
                        // port, which the reads parse back.
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyPort).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.ProxyPort.ToString()
                                : GeneralConstants.XmlNodePortDefaultValue;

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyUsername).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.ProxyUsername
                                : string.Empty;

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyPassword).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.ProxyPassword
                                : string.Empty;

                        // The alternative URL was read into ServiceConnectorUrl rather than into
                        // ConnectionSetting and is written back from there, so its text keeps its
                        // value; empty stays empty.
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForAlternativWebServiceUrl).InnerText =
                            string.IsNullOrEmpty(configurationSettings.ServiceConnectorUrl)
                                ? string.Empty
                                : configurationSettings.ServiceConnectorUrl;

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForCustomerI3D).InnerText =
                            configurationSettings.CustomerI3D.ToString();

                        // Minutes go back to milliseconds, so 10 becomes 600000 and 1.5 becomes
                        // 90000. An interval at or below zero is replaced by
                        // XmlNodeAppSettingsDefaultValue instead of being converted.
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForSystemCrawlerService).InnerText =
                            configurationSettings.SystemCrawlerServiceInterval <= 0
                                ? GeneralConstants.XmlNodeAppSettingsDefaultValue
                                : ConvertMinutesToMilliseconds(configurationSettings
                                        .SystemCrawlerServiceInterval)
                                    .ToString();

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorServiceInventory)
                            .InnerText =
                            configurationSettings.ServiceConnectorServiceInventoryInterval <= 0
                                ? GeneralConstants.XmlNodeAppSettingsDefaultValue
                                : ConvertMinutesToMilliseconds(configurationSettings
                                        .ServiceConnectorServiceInventoryInterval)
                                    .ToString();

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorSystemCrawlerInstaller)
                            .InnerText =
                            configurationSettings.ServiceConnectorSystemCrawlerInstallerInterval <= 0
                                ? GeneralConstants.XmlNodeAppSettingsDefaultValue
                                : ConvertMinutesToMilliseconds(configurationSettings
                                        .ServiceConnectorSystemCrawlerInstallerInterval)
                                    .ToString();

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorSystemCrawlerStatus)
                            .InnerText =
                            configurationSettings.ServiceConnectorSystemCrawlerStatusInterval <= 0
                                ? GeneralConstants.XmlNodeAppSettingsDefaultValue
                                : ConvertMinutesToMilliseconds(configurationSettings
                                        .ServiceConnectorSystemCrawlerStatusInterval)
                                    .ToString();

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForUpdaterVersionCheck).InnerText =
                            configurationSettings.ServiceConnectorUpdaterVersionCheckInterval <= 0
                                ? GeneralConstants.XmlNodeAppSettingsDefaultValue
                                : ConvertMinutesToMilliseconds(configurationSettings
                                        .ServiceConnectorUpdaterVersionCheckInterval)
                                    .ToString();

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorUpdaterInstaller)
                            .InnerText =
                            configurationSettings.ServiceConnectorUpdaterInstallerInterval <= 0
                                ? GeneralConstants.XmlNodeAppSettingsDefaultValue
                                : ConvertMinutesToMilliseconds(configurationSettings
                                        .ServiceConnectorUpdaterInstallerInterval)
                                    .ToString();

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorServiceSystemCrawlerUninstall)
                            .InnerText =
                            configurationSettings.ServiceConnectorSystemCrawlerUninstallInterval <= 0
                                ? GeneralConstants.XmlNodeAppSettingsDefaultValue
                                : ConvertMinutesToMilliseconds(configurationSettings
                                        .ServiceConnectorSystemCrawlerUninstallInterval)
                                    .ToString();

                        // This interval falls back to XmlNodeConfigurationStatusDefaultValue, not
                        // to the app-settings default used for the other intervals.
                        node.SelectSingleNode(GeneralConstants.XmlNodeForSystemCrawlerUpdateStatus).InnerText =
                            configurationSettings.SystemCrawlerUpdateStatusInterval <= 0
                                ? GeneralConstants.XmlNodeConfigurationStatusDefaultValue
                                : ConvertMinutesToMilliseconds(configurationSettings
                                        .SystemCrawlerUpdateStatusInterval)
                                    .ToString();

                        // Whitespace-only URL text is written back as empty.
                        node.SelectSingleNode(GeneralConstants.XmlNodeForMonitoringWebsiteUrl).InnerText =
                            string.IsNullOrWhiteSpace(configurationSettings.MonitoringWebsiteUrl)
                                ? string.Empty
                                : configurationSettings.MonitoringWebsiteUrl;
                        
                        // The device name and version are written back exactly as read, so they
                        // stay the same.
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorDeviceName).InnerText =
                            configurationSettings.ServiceConnectorDeviceName;
                        
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForServiceConnectorVersion).InnerText =
                            configurationSettings.ServiceConnectorVersion;
                        
                        // XmlDocument.Save adds indentation only while PreserveWhitespace is
                        // false, so setting it true here writes the file without added
                        // indentation. The flag stays set on the shared document for every later
                        // save through this instance.
                        xmlDoc.PreserveWhitespace = true;
                        // Saves to the path passed in, not to xmlFileLocation; inside this method
                        // the parameter hides the property of the same name.
                        xmlDoc.Save(xmlFileLocation);
                        isSave = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading, parsing, encrypting or saving ends here, and the
                // in-memory node may keep the writes made before the failure.
                DocuBoardLogging.DocuBoardBllLogger.Error(ex);
                isSave = false;
            }

            return isSave;
        }

        /// <summary>
        /// Checks the and update system crawler configuration setting.
        /// </summary>
        /// <param name="xmlFileLocation">The XML file location.</param>
        /// <returns></returns>
        public Result<int> CheckAndUpdateSystemCrawlerConfigurationSetting(string xmlFileLocation)
        {
            try
            {
                // Follows the same read, encrypt and rewrite flow as the service connector method,
                // limited to the credentials, both URLs, the customer id, the crawler interval and
                // the proxy fields. It reports the customer id rather than a flag.
                ConfigurationSettings configurationSettings = new ConfigurationSettings();
                configurationSettings.ConnectionSetting = new ConnectionSettings();

                // Only the first match is used. If there is none, node is null and the first
                // GetValueFromNode call throws, which becomes a failed Result.
                XmlNode node = xmlDoc.SelectSingleNode(GeneralConstants.ServiceCollectorSettingsXmlNodeSelection);
                configurationSettings.ConnectionSetting.Username =
                    GetValueFromNode(node, GeneralConstants.XmlNodeSelectionForUsername);

                configurationSettings.ConnectionSetting.Password =
                    GetValueFromNode(node, GeneralConstants.XmlNodeSelectionForPassword);

                configurationSettings.ConnectionSetting.WebserviceUrl =
                    GetValueFromNode(node, GeneralConstants.XmlNodeSelectionForWebServiceUrl);

                configurationSettings.ConnectionSetting.WebserviceAlternativUrl =
                    GetValueFromNode(node, GeneralConstants.XmlNodeSelectionForAlternativWebServiceUrl);

                configurationSettings.CustomerI3D =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForCustomerI3D))
                        ? Convert.ToInt32(
                            GetValueFromNode(node,
                                GeneralConstants.XmlNodeSelectionForCustomerI3D))
                        : 0;

                configurationSettings.SystemCrawlerServiceInterval =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForSystemCrawlerService))
                        ? Convert.ToDouble(
                            GetValueFromNode(node,
                                GeneralConstants.XmlNodeSelectionForSystemCrawlerService))
                        : 0;
                // The interval is converted to minutes right after reading, so 300000 ms becomes
                // 5, and the checks below work in minutes.
                configurationSettings.SystemCrawlerServiceInterval =
                    ConvertMillisecondsToMinutes(configurationSettings.SystemCrawlerServiceInterval);

                configurationSettings.ConnectionSetting.IsProxyEnable =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForProxyEnable))
                        ? Convert.ToBoolean(GetValueFromNode(node,
                            GeneralConstants.XmlNodeSelectionForProxyEnable))
                        : false;

                configurationSettings.ConnectionSetting.ProxyAddressUrl =
                    GetValueFromNode(node, GeneralConstants.XmlNodeSelectionForProxyAddress);

                configurationSettings.ConnectionSetting.ProxyPort =
                    !string.IsNullOrWhiteSpace(GetValueFromNode(node,
                        GeneralConstants.XmlNodeSelectionForProxyPort))
                        ? Convert.ToInt32(
                            GetValueFromNode(node,
                                GeneralConstants.XmlNodeSelectionForProxyPort))
                        : 0;

                configurationSettings.ConnectionSetting.ProxyUsername =
                    GetValueFromNode(node, GeneralConstants.XmlNodeSelectionForProxyUsername);

                configurationSettings.ConnectionSetting.ProxyPassword =
                    GetValueFromNode(node, GeneralConstants.XmlNodeSelectionForProxyPassword);

                if (configurationSettings != null && configurationSettings.ConnectionSetting != null)
                {
                    bool isModified = false;

                    if (!string.IsNullOrEmpty(configurationSettings.ConnectionSetting.Username) &&
                        !SecurityAesCryptoEngine.IsEncryptedString(configurationSettings.ConnectionSetting.Username))
                    {
                        configurationSettings.ConnectionSetting.Username =
                            SecurityAesCryptoEngine.EncryptData(configurationSettings.ConnectionSetting.Username);
                        isModified = true;
                    }

                    if (!string.IsNullOrEmpty(configurationSettings.ConnectionSetting.Password) &&
                        !SecurityAesCryptoEngine.IsEncryptedString(configurationSettings.ConnectionSetting.Password))
                    {
                        configurationSettings.ConnectionSetting.Password =
                            SecurityAesCryptoEngine.EncryptData(configurationSettings.ConnectionSetting.Password);
                        isModified = true;
                    }

                    if (!string.IsNullOrEmpty(configurationSettings.ConnectionSetting.ProxyUsername) &&
                        !SecurityAesCryptoEngine.IsEncryptedString(configurationSettings.ConnectionSetting.ProxyUsername))
                    {
                        configurationSettings.ConnectionSetting.ProxyUsername =
                            SecurityAesCryptoEngine.EncryptData(configurationSettings.ConnectionSetting.ProxyUsername);
                        isModified = true;
                    }

                    if (!string.IsNullOrEmpty(configurationSettings.ConnectionSetting.ProxyPassword) &&
                        !SecurityAesCryptoEngine.IsEncryptedString(configurationSettings.ConnectionSetting.ProxyPassword))
                    {
                        configurationSettings.ConnectionSetting.ProxyPassword =
                            SecurityAesCryptoEngine.EncryptData(configurationSettings.ConnectionSetting.ProxyPassword);
                        isModified = true;
                    }

                    // Here a zero interval also forces a rewrite, so an empty or "0" crawler
                    // interval node is replaced by the default value on the first call.
                    if (configurationSettings.SystemCrawlerServiceInterval <= 0)
                    {
                        isModified = true;
                    }

                    if (isModified)
                    {
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForUsername).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.Username
                                : string.Empty;

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForPassword).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.Password
                                : string.Empty;

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForWebServiceUrl).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.WebserviceUrl
                                : string.Empty;

                        // Here the alternative URL makes its round trip through
                        // ConnectionSetting.WebserviceAlternativUrl.
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForAlternativWebServiceUrl).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.WebserviceAlternativUrl
                                : string.Empty;

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForCustomerI3D).InnerText =
                            configurationSettings.CustomerI3D.ToString();

                        // The interval is converted back to milliseconds, so 5 becomes 300000, and
                        // anything at or below zero is written as XmlNodeAppSettingsDefaultValue.
                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForSystemCrawlerService).InnerText =
                           configurationSettings.SystemCrawlerServiceInterval <= 0
                               ? GeneralConstants.XmlNodeAppSettingsDefaultValue
                               : ConvertMinutesToMilliseconds(configurationSettings
                                       .SystemCrawlerServiceInterval)
                                   .ToString();

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyEnable).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.IsProxyEnable.ToString()
                                : GeneralConstants.XmlNodeConfigurationFlagDefaultValue;

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyAddress).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.ProxyAddressUrl
                                : string.Empty;

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyPort).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.ProxyPort.ToString()
                                : GeneralConstants.XmlNodePortDefaultValue;

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyUsername).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.ProxyUsername
                                : string.Empty;

                        node.SelectSingleNode(GeneralConstants.XmlNodeSelectionForProxyPassword).InnerText =
                            configurationSettings.ConnectionSetting != null
                                ? configurationSettings.ConnectionSetting.ProxyPassword
                                : string.Empty;

                        // The flag stays set on the shared document, so later saves from this
                        // instance are not indented either.
                        xmlDoc.PreserveWhitespace = true;
                        // Saves to the parameter path. A failed write goes to the catch and
                        // becomes a failed Result, so success below means the write, if one was
                        // needed, completed.
                        xmlDoc.Save(xmlFileLocation);
                    }

                    // Success carries the customer id read from the file, whether or not anything
                    // was written; an empty id node gives 0.
                    return Result<int>.AsSuccess(configurationSettings.CustomerI3D);
                }

                return Result<int>.AsError(GeneralConstants.FileReadingIssiue);
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex);
                // The exception is logged and then returned inside the Result rather than
                // rethrown.
                return Result<int>.FromException(ex);
            }
        }

        /// <summary>
        /// Returns the child's InnerText, or an empty string when the xpath matches nothing. Only
        /// the child may be missing: a null rootNode throws on its first use.
        /// </summary>
        private string GetValueFromNode(XmlNode rootNode, string xpath)
        {
            string valueFromNode = string.Empty;

            // When the xpath matches several children, the first one in document order is used.
            XmlNode nodeValue = rootNode.SelectSingleNode(xpath);
            if (nodeValue != null)
            {
                valueFromNode = nodeValue.InnerText;
            }

            return valueFromNode;
        }

        /// <summary>
        /// Converts the minutes to milliseconds.
        /// </summary>
        /// <param name="minutes">The minutes.</param>
        /// <returns></returns>
        public double ConvertMinutesToMilliseconds(double minutes)
        {
            // For example, 10 minutes gives 600000 ms. TimeSpan throws OverflowException beyond
            // its range and ArgumentException for NaN, and the callers' catch blocks turn these
            // into a failed save.
            return TimeSpan.FromMinutes(minutes).TotalMilliseconds;
        }

        /// <summary>
        /// Convert milliseconds to minutes
        /// </summary>
        /// <param name="milliseconds">The milliseconds.</param>
        /// <returns></returns>
        public double ConvertMillisecondsToMinutes(double milliseconds)
        {
            // The inverse of the conversion above: 600000 ms gives 10 and 90000 gives 1.5.
            return TimeSpan.FromMilliseconds(milliseconds).TotalMinutes;
        }

        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any letter case, with surrounding whitespace;
        /// any other text leaves the result false.
        /// </summary>
        public bool GetServiceConnectorUpdaterEnabled()
        {
            var result = false;
            try
            {
                // A missing node makes node null, so node.InnerText throws. The catch logs this
                // and false is returned, the same as for an unparseable value.
                var node = xmlDoc.SelectSingleNode(GeneralConstants.ServiceConnectorUpdaterEnabledXPath);
                bool.TryParse(node.InnerText, out result);
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex);
            }

            return result;
        }

        public void UpdateServiceConnectorUpdaterEnabled(bool status, string xmlFileLocation)
        {
            try
            {
                var node = xmlDoc.SelectSingleNode(GeneralConstants.ServiceConnectorUpdaterEnabledXPath);
                // Writes "True" or "False", which the getter parses back. A missing node throws
                // before anything is saved.
                node.InnerText = status.ToString();
                // Saves to the path argument. A failure is only logged, and the caller gets no
                // signal.
                xmlDoc.Save(xmlFileLocation);
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex);
            }
        }

        #region Private Method

        /// <summary>
        /// The parameter shares the property's name. The constructor passes the property, so
        /// loading fills the shared document.
        /// </summary>
        private void LoadFileToXmlDoc(XmlDocument xmlDoc, string xmlDocLocation)
        {
            // Stored before the try, so the path is known to the save methods even when loading
            // throws.
            xmlFileLocation = xmlDocLocation;
            try
            {
                // A missing file is turned into a FileNotFoundException whose message includes the
                // path, so it is logged through the same catch as a load error.
                if (File.Exists(xmlDocLocation))
                {
                    xmlDoc.Load(xmlDocLocation);
                }
                else
                {
                    throw new FileNotFoundException(
                        string.Format(
                            GeneralConstants.ExceptionForApplicationSettingsFileNotFound,
                            xmlDocLocation));
                }
            }
            catch (Exception ex)
            {
                // The error is swallowed here, so the constructor completes, and with a missing
                // file the document is left empty.
                DocuBoardLogging.DocuBoardBllLogger.Error(ex);
            }
        }

        #endregion
    }
}
