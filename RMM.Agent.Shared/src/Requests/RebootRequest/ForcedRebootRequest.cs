/*
 * Forced reboot message holding its source, a restart flag and a custom message text.
 */
namespace RMM.Agent.Shared.Requests.RebootRequest
{
    public class ForcedRebootRequest
    {
        public ForcedRebootRequestSourceEnum Source { get; set; }
        public bool IsRestart { get; set; }
        public string CustomMessage { get; set; }
    }
}
