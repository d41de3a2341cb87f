/*
 * Windows service check result: the shared Message plus a list of per-service
 * WindowsServiceCheckResult entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.WindowsServiceCheck
{
    [DataContract]
    public class WindowsServiceCheckOutput : BaseCheckOutput
    {
        [DataMember]
        public List<WindowsServiceCheckResult> WindowsServiceCheckResults { get; set; }
    }
}
