/*
 * SNMP check result: the shared Message plus a list of per-OID results. Each result holds the raw
 * value, a readable message and its own CheckResult, so one run can mix successes, warnings and
 * errors.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP;
using RMM.Checks.Shared.Entities.PingCheck;
using RMM.Checks.Shared.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.SNMPCheck
{
    [DataContract]
    public class SNMPCheckOutput : BaseCheckOutput
    {
        [DataMember]
        public List<SNMPOidResult> OidResults { get; set; }
    }

    [DataContract]
    public class SNMPOidResult
    {
        [DataMember]
        public string Oid { get; set; }

        [DataMember]
        public string RawResult { get; set; }

        [DataMember]
        public string ReturnValueMessage { get; set; }

        [DataMember]
        public CheckResult Result { get; set; }
    }
}
