/*
 * Serializable input for a service restart job, holding the names of the services.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Agent.Shared.MonJobs
{
    [DataContractAttribute]
    public class ServiceRestartJobInput
    {
        [DataMember]
        public List<string> ServiceNames { get; set; }
    }
}
