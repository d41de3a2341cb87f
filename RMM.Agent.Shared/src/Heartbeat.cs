/*
 * Serializable record of the last heartbeat time and the execution state at that moment.
 */
using System;
using System.Runtime.Serialization;

namespace RMM.Agent.Shared
{
    [DataContract]
    public class Heartbeat
    {
        [DataMember]
        public DateTime LastHeartbeat { get; set; }
        
        [DataMember]
        public ExecutionState CurrentExecutionState { get; set; }
    }
}
