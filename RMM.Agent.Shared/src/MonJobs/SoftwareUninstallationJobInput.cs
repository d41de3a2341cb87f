/*
 * Serializable input naming the application to uninstall together with a silent-arguments string.
 */
using System.Runtime.Serialization;
using Bradefen.Data.WebServices.Monitoring;

namespace RMM.Agent.Shared.MonJobs
{
    [DataContractAttribute]
    public class SoftwareUninstallationJobInput
    {
        [DataMember]
        public AssetManagementApplicationDTO Application { get; set; }

        [DataMember]
        public string SilentArgs { get; set; }
    }
}
