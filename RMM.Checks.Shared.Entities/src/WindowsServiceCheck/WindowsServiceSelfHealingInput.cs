/*
 * Self-healing input for services: a restart flag and the names of the services to act on.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.WindowsServiceCheck
{
    [DataContract]
    public class WindowsServiceSelfHealingInput
    {
        [DataMember]
        public bool RestartService { get; set; }
        [DataMember]
        public List<string> WindowsServiceNames { get; set; }
    }
}
