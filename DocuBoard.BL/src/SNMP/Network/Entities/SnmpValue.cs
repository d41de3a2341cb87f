/*
 * Holds the IP address, community string and OID text for one SNMP value.
 */
namespace DocuBoard.BL.SNMP.Network.Entities
{
    public class SnmpValue
    {
        public string IpAddress { get; set; }
        public string CommunityString { get; set; }

        public string OidValue { get; set; }
    }
}
