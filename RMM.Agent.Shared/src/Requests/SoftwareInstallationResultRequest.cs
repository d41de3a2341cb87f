/*
 * Per-software installation outcomes for a job, grouped under a request guid. Each entry names the
 * software, whether it succeeded, and a message.
 */
using System.Collections.Generic;

namespace RMM.Agent.Shared.Requests
{
    public class SoftwareInstallationResultRequest
    {
        public string RequestGuid { get; set; }
        public List<SoftwareInstallationResult> Results { get; set; }
        public int JobI3D { get; set; }
    }

    public class SoftwareInstallationResult
    {
        public string Software { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
