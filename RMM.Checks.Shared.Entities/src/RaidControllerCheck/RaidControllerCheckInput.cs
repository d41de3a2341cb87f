/*
 * RAID controller check input: the vendor enum plus an Adaptec settings block. That block holds
 * only CliPath.
 */
using RMM.Checks.Shared.Enums;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.RaidControllerCheck
{
    [DataContract]
    public class RaidControllerCheckInput
    {
        [DataMember]
        public RaidControllerVendor ControllerVendor { get; set; }

        [DataMember]
        public AdaptecControllerConfiguration AdaptecControllerConfiguration { get; set; }
    }

    [DataContract]
    public class AdaptecControllerConfiguration
    {
        [DataMember]
        public string CliPath { get; set; }
    }
}
