/*
 * Ping check result: the shared Message plus a list of PingCheckResult entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PingCheck
{
    [DataContract]
    public class PingCheckOutput : BaseCheckOutput
    {
        [DataMember]
        public List<PingCheckResult> Results { get; set; }
    }
}
