/*
 * One service's outcome: its service name, its display name and its state as a WindowsServiceState
 * value.
 */
using RMM.Checks.Shared.Enums;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.WindowsServiceCheck
{
    [DataContract]
    public class WindowsServiceCheckResult
    {
        [DataMember]
        public string WindowsServiceName { get; set; }
        [DataMember]
        public string WindowsServiceDisplayName { get; set; }
        [DataMember]
        public WindowsServiceState State { get; set; }
    }
}
