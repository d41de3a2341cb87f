/*
 * One drive's SMART data: its name, the parsed HealthStatus with the raw status text beside it,
 * and temperature, power-on hours and power-on count as ints.
 */
using RMM.Checks.Shared.Enums;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.SmartCheck
{
    [DataContract]
    public class SmartCheckHardDriveResult
    {
        [DataMember]
        public string DiskName { get; set; }

        [DataMember]
        public HealthStatus HealthStatus { get; set; }

        [DataMember]
        public string HealthStatusRaw { get; set; }

        [DataMember]
        public int Temperature { get; set; }

        [DataMember]
        public int PowerOnHours { get; set; }

        [DataMember]
        public int PowerOnCount { get; set; }
    }
}
