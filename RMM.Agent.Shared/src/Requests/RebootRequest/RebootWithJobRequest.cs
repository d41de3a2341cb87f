/*
 * Reboot message pairing display text with a job id.
 */
namespace RMM.Agent.Shared.Requests.RebootRequest
{
    public class RebootWithJobRequest
    {
        public string Message { get; set; }
        public int JobI3D { get; set; }
    }
}
