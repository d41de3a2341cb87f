/*
 * RAID controller check result: the shared Message plus a list of AdaptecControllerResult entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.RaidControllerCheck
{
    [DataContract]
    public class RaidControllerCheckOutput : BaseCheckOutput
    {
        [DataMember]
        public List<AdaptecControllerResult> AdaptecControllerResults { get; set; }
    }

    [DataContract]
    public class AdaptecControllerResult
    {
        [DataMember]
        public string Version { get; set; }
        [DataMember]
        public string Model { get; set; }
        [DataMember]
        public string SerialNumber { get; set; }
        /// <summary>
        /// Version, model, serial number and status are all plain strings, so values pass through
        /// as reported without being mapped to CheckResult.
        /// </summary>
        [DataMember]
        public string ControllerStatus { get; set; }
    }
}
