/*
 * Pairs one deployment-rule log entry with the device it names, for display; the log must not be
 * null, while the device may be null when no matching device was found.
 */
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using Bradefen.Core;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.Deployment.AgentDeploymentRules
{
    public class LogViewModel
    {
        public LogViewModel(ZenvirixAgentDeploymentRuleLogDTO log, AssetManagementDeviceDTO device)
        {
            Guard.NotNull(log, nameof(log));

            Log = log;
            Device = device;
        }

        public ZenvirixAgentDeploymentRuleLogDTO Log { get; }
        public AssetManagementDeviceDTO Device { get; }
    }
}
