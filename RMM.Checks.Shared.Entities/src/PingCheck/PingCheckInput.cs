/*
 * Ping check input: the target, whether to run a trace route, and optional counts for the number
 * of tries and for the minimum pings that count as warning or success.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PingCheck
{
    [DataContract]
    public class PingCheckInput
    {
        [DataMember]
        public string Target { get; set; }

        [DataMember]
        public bool EnableTraceRoute { get; set; }

        [DataMember]
        public int? Tries { get; set; }

        [DataMember]
        public int? MinimumPingsWarning { get; set; }

        [DataMember]
        public int? MinimumPingsSuccess { get; set; }
    }
}
