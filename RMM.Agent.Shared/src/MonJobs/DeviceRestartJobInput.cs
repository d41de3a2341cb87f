/*
 * Serializable options for a device restart job.
 */
using System.Runtime.Serialization;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;

namespace RMM.Agent.Shared.MonJobs
{
    [DataContractAttribute]
    public class DeviceRestartJobInput
    {
        [DataMember]
        public bool RequestRestart { get; set; }
        /// <summary>
        /// The nullable members let a sender leave the delay, shutdown and restart-window choices
        /// unset, which is distinct from false.
        /// </summary>
        [DataMember]
        public RestartRequestDelaySettings? RestartRequestDelay { get; set; }
        [DataMember]
        public bool? Shutdown { get; set; }
        [DataMember]
        public bool? ShowRestartWindow { get; set; }
        [DataMember]
        public string RestartMessage { get; set; }
    }
}
