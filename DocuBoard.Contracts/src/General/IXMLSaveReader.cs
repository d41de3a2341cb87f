using DocuBoard.Contracts.SNMP.DataObjects;
using DocuBoard.DataObjects.Entities;
using System.Collections.Generic;

namespace DocuBoard.Contracts.General
{
    /// <summary>
    /// This interface save and read data from xml file 
    /// </summary>
    public interface IXMLSaveReader
    {
        /// <summary>
        /// ReadServiceCollectorConfigurationSetting() method is to read service collector configurations from xml file
        /// </summary>
        /// <returns></returns>
        ConfigurationSettings ReadServiceCollectorConfigurationSetting();


        /// <summary>
        /// ReadSystemCrawlerConfigurationSetting() method is to read system crawler configurations from xml file
        /// </summary>
        /// <returns></returns>
        ConfigurationSettings ReadSystemCrawlerConfigurationSetting();


        /// <summary>
        /// SaveSystemCrawlerConfigurationSetting() method is to write system crawler configurations to xml file
        /// </summary>
        /// <param name="configurationSettingsData"></param>
        /// <returns></returns>
        bool SaveSystemCrawlerConfigurationSetting(ConfigurationSettings configurationSettingsData);

        /// <summary>
        /// SaveServiceCollectorConfigurationSetting() method is to write service collector configurations to xml file
        /// </summary>
        /// <param name="configurationSettingsData"></param>
        /// <returns></returns>
        bool SaveServiceCollectorConfigurationSetting(ConfigurationSettings configurationSettingsData);
        /// <summary>
        /// this method will be read data from xml config file
        /// </summary>
        /// <returns></returns>
        List<SNMPOIDInformation> ReadConfig();
        /// <summary>
        /// This method will be save dynamic data in xml format
        /// </summary>
        /// <returns></returns>
        bool SaveSnmpDataInXML(string path, List<SNMPOIDInformation> dataList);

    }
}
