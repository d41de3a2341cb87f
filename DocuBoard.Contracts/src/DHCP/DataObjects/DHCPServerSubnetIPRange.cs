/*
 * Describes one address range within a subnet by its low and high addresses and a type, all kept
 * as strings.
 */
namespace DocuBoard.Contracts.DHCP.DataObjects
{
    public class DHCPServerSubnetIPRange : BaseDTO
    {
        private string ipRangeHighAddressField;
        private string ipRangeLowAddressField;
        private string ipRangeTypeField;

        /// <summary>
        /// Nothing ties the high address to the low one; any ordering or format rule belongs to the
        /// code that fills or reads it.
        /// </summary>
        public string IpRangeHighAddress
        {
            get { return this.ipRangeHighAddressField; }
            set { this.ipRangeHighAddressField = value; }
        }

        public string IpRangeLowAddress
        {
            get { return this.ipRangeLowAddressField; }
            set { this.ipRangeLowAddressField = value; }
        }

        public string IpRangeType
        {
            get { return this.ipRangeTypeField; }
            set { this.ipRangeTypeField = value; }
        }
    }
}
