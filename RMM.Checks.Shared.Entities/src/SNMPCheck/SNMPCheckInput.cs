/*
 * SNMP check input: the target address and port, the SNMP version, username and password, the
 * V3-named security settings, and a list of OID requests. Each request carries its own community
 * string beside a MonSNMPOidSettingDTO, so different OIDs in one check can use different community
 * strings.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.SNMPCheck
{
    [DataContract]
    public class SNMPCheckInput
    {
        [DataMember]
        public string IpAddress { get; set; }

        /// <summary>
        /// The port is a string rather than a number, so it has to be parsed by whoever uses it.
        /// </summary>
        [DataMember]
        public string Port { get; set; }

        [DataMember]
        public SNMPVersion SnmpVersion { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// SecurityName, AuthSecret and PrivSecret sit beside the V3 enums below, separate from
        /// Username and Password.
        /// </summary>
        [DataMember]
        public string SecurityName { get; set; }

        [DataMember]
        public string AuthSecret { get; set; }

        [DataMember]
        public string PrivSecret { get; set; }

        [DataMember]
        public V3AuthenticationType AuthenticationType { get; set; }

        [DataMember]
        public V3AuthenticationDigest AuthenticationDigest { get; set; }

        [DataMember]
        public V3PrivacyProtocols PrivacyProtocols { get; set; }

        [DataMember]
        public List<SNMPCheckOidRequest> OidRequests { get; set; }
    }

    [DataContract]
    public class SNMPCheckOidRequest
    {
        [DataMember]
        public string CommunityString { get; set; }

        [DataMember]
        public MonSNMPOidSettingDTO Settings { get; set; }
    }
}
