/*
 * Serializable Wake-on-LAN job input: a list of target devices, each identified by a numeric id
 * and a name and carrying its MAC address as a string.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Agent.Shared.MonJobs
{
    [DataContractAttribute]
    public class WakeOnLanJobInput
    {
        [DataMember]
        public List<WakeOnLanDevice> Devices { get; set; }
    }
    
    [DataContractAttribute]
    public class WakeOnLanDevice
    {
        [DataMember]
        public int DeviceI3D { get; set; }
        
        [DataMember]
        public string DeviceName { get; set; }
        
        [DataMember]
        public string MacAddress { get; set; }
        
    }

}
