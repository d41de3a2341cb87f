/*
 * Holds the IP addresses or hostnames to inventory for DNS.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.DNS
{
    [DataContract]
    public class DNSInventoryWizardData : IHaveVariableWizardData
    {
        public DNSInventoryWizardData(List<string> ipOrHostnames)
        {
            // The caller's list is kept as it is, not copied.
            IpOrHostnames = ipOrHostnames;
        }

        [DataMember]
        public List<string> IpOrHostnames { get; }
    }
}
