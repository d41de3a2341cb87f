/*
 * Top of the DHCP data tree: one server's name and version text, plus its subnets and its filter
 * records. Each subnet in turn carries its own ranges, leases, options and reserved hosts.
 */
using System.Collections.Generic;

namespace DocuBoard.Contracts.DHCP.DataObjects
{
    public class DHCPServerConfiguration : BaseDTO
    {
        private string serverVersionField;
        private string serverNameField;
        /// <summary>
        /// Both lists start null and stay null until a caller assigns one, so readers must check
        /// before iterating.
        /// </summary>
        private List<DHCPServerSubnetInfo> listOfDHCPServerSubnetInfoField;

        private List<DHCPFilterRecord> listOfDHCPFilterRecordField;

        public string ServerVersion
        {
            get { return this.serverVersionField; }
            set { this.serverVersionField = value; }
        }

        public string ServerName
        {
            get { return this.serverNameField; }
            set { this.serverNameField = value; }
        }

        public List<DHCPServerSubnetInfo> ListOfDHCPServerSubnetInfo
        {
            get { return this.listOfDHCPServerSubnetInfoField; }
            set { this.listOfDHCPServerSubnetInfoField = value; }
        }

        public List<DHCPFilterRecord> ListOfDHCPFilterRecord
        {
            get { return this.listOfDHCPFilterRecordField; }
            set { this.listOfDHCPFilterRecordField = value; }
        }
    }
}
