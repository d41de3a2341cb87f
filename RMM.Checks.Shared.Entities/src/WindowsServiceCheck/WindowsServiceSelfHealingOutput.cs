/*
 * Self-healing result with a Message and counts of services started, services already running and
 * services in error, each starting at zero. It does not derive from BaseCheckOutput.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.WindowsServiceCheck
{
    [DataContract]
    public class WindowsServiceSelfHealingOutput
    {
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public int StartedServices { get; set; } = 0;
        [DataMember]
        public int AlreadyRunningServices { get; set; } = 0;
        [DataMember]
        public int ErrorServices { get; set; } = 0;
    }
}
