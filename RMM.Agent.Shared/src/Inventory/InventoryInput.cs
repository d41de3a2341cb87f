/*
 * Serializable settings for an inventory run. Boolean switches choose which scans to perform, and
 * the remaining members supply what those scans need, such as IP ranges, an Active Directory root,
 * domain credentials, SNMP range configurations and an Azure secret-key credential.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure;

namespace RMM.Agent.Shared.Inventory
{
    [DataContractAttribute]
    public class InventoryInput
    {
        [DataMember]
        public bool FetchActiveDirectory { get; set; }

        [DataMember]
        public bool ScanNetworkForMacAddresses { get; set; }
        
        [DataMember]
        public string IpRange { get; set; }

        [DataMember]
        public string RootActiveDirectoryOU { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string Username { get; set; }

        /// <summary>
        /// As a DataMember, the password is serialized along with Domain and Username as part of
        /// the contract.
        /// </summary>
        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public List<CustomerSiteSpecialDeviceSNMPConfigurationsDTO> SNMPIPRanges { get; set; }

        [DataMember]
        public bool ScanSNMP { get; set; }
        
        [DataMember]
        public AzureSecretKeyCredentialDTO AzureSecretKeyCredential { get; set; }
        
        [DataMember]
        public bool InventoryAzureUser { get; set; }
        
        [DataMember]
        public bool AzureSync { get; set; }
    }
}
