/*
 * Asks about installing a list of software for a job, identified by a request guid string.
 */
using System.Collections.Generic;

namespace RMM.Agent.Shared.Requests
{
    public class SoftwareInstallationMessageBoxRequest
    {
        public string RequestGuid { get; set; }
        public IList<string> SoftwareToInstall { get; set; }
        public int JobI3D { get; set; }
    }
}
