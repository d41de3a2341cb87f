/*
 * Lists the hostnames or IP addresses whose DHCP data is to be inventoried.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.DHCP
{
    [DataContract]
    public class DHCPInventoryWizardData : IHaveVariableWizardData
    {
        public DHCPInventoryWizardData(List<string> hostnameOrIpToInventory)
        {
            // Entries are plain strings, stored as passed with no parsing or checking here.
            HostnameOrIpToInventory = hostnameOrIpToInventory;
        }

        [DataMember]
        public List<string> HostnameOrIpToInventory { get; }
    }
}
