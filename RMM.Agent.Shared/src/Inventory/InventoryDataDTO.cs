/*
 * Serializable result of an inventory run. It combines a text message, one WMI information object,
 * and separate lists for each other kind of collected asset data, from databases and directory
 * units to network, SNMP and Azure user records.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;

namespace RMM.Agent.Shared.Inventory
{
    /// <summary>
    /// Under DataContract, only members marked DataMember are serialized, so any new property needs
    /// that attribute to be carried.
    /// </summary>
    [DataContractAttribute]
    public class InventoryDataDTO
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public AssetManagementWMIInformationDTO WmiInformation { get; set; }

        [DataMember]
        public List<AssetManagementSQLServerDTO> SqlServers { get; set; }
        
        [DataMember]
        public List<AssetManagementADOrganizationalUnitDTO> ActiveDirectoryInformation { get; set; }
        
        [DataMember]
        public List<AssetManagementBackupJobDTO> BackupJobs { get; set; }

        [DataMember]
        public List<AssetManagementNetworkDiscoveryObjectDTO> NetworkInformation { get; set; }
        
        [DataMember]
        public List<AssetManagementSNMPDetailDTO> SNMPInformation { get; set; }
        
        [DataMember]
        public List<AzureUserActiveDirectoryDTO> AzureUser { get; set; }
    }
}
