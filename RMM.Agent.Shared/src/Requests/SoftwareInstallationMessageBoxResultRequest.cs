/*
 * Boolean answer for a software installation prompt, carrying its guid and job id.
 */
namespace RMM.Agent.Shared.Requests
{
    public class SoftwareInstallationMessageBoxResultRequest
    {
        public string RequestGuid { get; set; }
        public bool Result { get; set; }
        public int JobI3D { get; set; }
    }
}
