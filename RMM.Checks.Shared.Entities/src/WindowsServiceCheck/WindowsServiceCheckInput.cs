/*
 * Windows service check input: a nullable switch for all auto-start services, a list of named
 * services to check, and a list of names to exclude.
 */
using RMM.Checks.Shared.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.WindowsServiceCheck
{
    [DataContract]
    public class WindowsServiceCheckInput
    {
        [DataMember]
        public bool? AllAutostartServices { get; set; }

        [DataMember]
        public List<string> WindowsServiceNames { get; set; }
        
        [DataMember]
        public List<string> ExcludedWindowsServiceNames { get; set; }
    }
}
