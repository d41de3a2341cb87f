/*
 * One ping outcome: a success flag, the response time in milliseconds, an optional list of trace
 * route hops, and a status kept as a string.
 */
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PingCheck
{
    [DataContract]
    public class PingCheckResult
    {
        [DataMember]
        public bool Success { get; set; }
        [DataMember]
        public long ResponseMilliseconds { get; set; }
        [DataMember]
        public List<TraceRouteInformation> TraceRouteInformation { get; set; }
        [DataMember]
        public string IPStatusResult { get; set; }
    }
}
