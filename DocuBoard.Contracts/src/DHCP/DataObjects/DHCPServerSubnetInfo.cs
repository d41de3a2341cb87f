/*
 * Describes one DHCP subnet: its address, name, status, mask, lease duration and offer delay as
 * text, and four lists holding its address ranges, leases, options and reserved hosts. It is the
 * element type of the server configuration's subnet list, so a full server snapshot nests
 * configuration, then subnet, then these child records. No value is validated or converted, so
 * durations and delays stay in whatever text form the filling code supplies.
 */
using System.Collections.Generic;

namespace DocuBoard.Contracts.DHCP.DataObjects
{
    public class DHCPServerSubnetInfo : BaseDTO
    {
        private string subNetOfferDelayField;

        private string subNetLeaseDurationField;

        private string subNetMaskField;

        private string subNetStatusField;

        private string subNetNameField;

        private string subnetField;

        /// <summary>
        /// All four child lists begin null, so a subnet with no ranges, leases, options or
        /// reservations shows null rather than an empty list unless the filler assigns one.
        /// </summary>
        private List<DHCPServerSubnetIPRange> listOfDHCPServerSubnetIPRangeField;

        private List<DHCPServerSubnetLeaseInfo> listOfDHCPServerSubnetLeaseInfoField;

        private List<DHCPServerSubnetOptions> listOfDHCPServerSubnetOptionsField;

        private List<DHCPServerSubnetReservationsHostInfo> listOfDHCPServerSubnetReservationsHostInfoField;

        /// <summary>
        /// Subnet and SubNetMask are separate strings; nothing here combines them or checks that
        /// they agree.
        /// </summary>
        public string Subnet
        {
            get { return this.subnetField; }
            set { this.subnetField = value; }
        }

        public string SubNetName
        {
            get { return this.subNetNameField; }
            set { this.subNetNameField = value; }
        }

        public string SubNetStatus
        {
            get { return this.subNetStatusField; }
            set { this.subNetStatusField = value; }
        }

        public string SubNetMask
        {
            get { return this.subNetMaskField; }
            set { this.subNetMaskField = value; }
        }

        public string SubNetLeaseDuration
        {
            get { return this.subNetLeaseDurationField; }
            set { this.subNetLeaseDurationField = value; }
        }

        public string SubNetOfferDelay
        {
            get { return this.subNetOfferDelayField; }
            set { this.subNetOfferDelayField = value; }
        }

        public List<DHCPServerSubnetIPRange> ListOfDHCPServerSubnetIPRange
        {
            get { return this.listOfDHCPServerSubnetIPRangeField; }
            set { this.listOfDHCPServerSubnetIPRangeField = value; }
        }

        public List<DHCPServerSubnetLeaseInfo> ListOfDHCPServerSubnetLeaseInfo
        {
            get { return this.listOfDHCPServerSubnetLeaseInfoField; }
            set { this.listOfDHCPServerSubnetLeaseInfoField = value; }
        }

        public List<DHCPServerSubnetOptions> ListOfDHCPServerSubnetOptions
        {
            get { return this.listOfDHCPServerSubnetOptionsField; }
            set { this.listOfDHCPServerSubnetOptionsField = value; }
        }

        public List<DHCPServerSubnetReservationsHostInfo> ListOfDHCPServerSubnetReservationsHostInfo
        {
            get { return this.listOfDHCPServerSubnetReservationsHostInfoField; }
            set { this.listOfDHCPServerSubnetReservationsHostInfoField = value; }
        }
    }
}
