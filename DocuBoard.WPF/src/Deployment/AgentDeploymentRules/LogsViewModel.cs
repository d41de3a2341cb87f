/*
 * Loads the log entries of one deployment rule and shows them newest first, each paired with its
 * device. Initialize first fetches the rule's logs, then asks the asset management service only
 * for the devices those logs name, and rebuilds Logs from both results. A failure from either call
 * is returned as a Result rather than thrown, and Logs is left untouched in that case. Logs stays
 * empty until Initialize has been called.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using Bradefen.Core;
using Bradefen.Core.Extensions;
using Bradefen.Core.Mvvm;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.ZenvirixAgent;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ZenvirixAgent;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Deployment.AgentDeploymentRules
{
    public class LogsViewModel : Screen
    {
        private readonly IZenvirixAgentService _zenvirixAgentService;
        private readonly IAssetManagementServerService _assetManagementServerService;

        public BradefenObservableCollection<LogViewModel> Logs { get; }

        public LogsViewModel(IZenvirixAgentService zenvirixAgentService, IAssetManagementServerService assetManagementServerService)
        {
            Guard.NotNull(zenvirixAgentService, nameof(zenvirixAgentService));
            Guard.NotNull(assetManagementServerService, nameof(assetManagementServerService));

            _zenvirixAgentService = zenvirixAgentService;
            _assetManagementServerService = assetManagementServerService;

            Logs = new BradefenObservableCollection<LogViewModel>();
            
            DisplayName = WPF.Resources.LocalizedStrings.LogsViewModel_LogsViewModel_Logs;
        }

        public async Task<Result> Initialize(int ruleI3D)
        {
            // Rule ids must be positive; zero or a negative id is rejected before any service
            // call.
            Guard.NotNegativeOrZero(ruleI3D, nameof(ruleI3D));

            Result<List<ZenvirixAgentDeploymentRuleLogDTO>> logsResult = await _zenvirixAgentService.GetDeploymentRuleLogs(new ZenvirixAgentDeploymentRuleLogFilter()
            {
                RuleI3Ds = ruleI3D.ObjectToList()
            });
            if (!logsResult.IsSuccess)
            {
                // The failed result is returned as it is, so the caller gets its error message.
                return logsResult;
            }

            // Distinct asks for each device once: logs for devices 4, 4 and 9 request only 4 and
            // 9.
            Result<AssetManagementDeviceResponseDTO> devices = await _assetManagementServerService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter()
            {
                DeviceI3Ds = logsResult.Data.Select(f => f.DeviceI3D).Distinct().ToList()
            });
            if (devices.IsError)
            {
                return Result.AsError(devices.Message);
            }

            // A log whose device is not in the response, or a response with no data, gets a null
            // Device; sorting by TimeStamp descending puts the newest entry first.
            Logs.ReplaceAllWith(logsResult.Data.Select(f => new LogViewModel(f, devices.Data?.Result?.FirstOrDefault(d => d.I3D == f.DeviceI3D))).OrderByDescending(f => f.Log.TimeStamp));

            return Result.AsSuccess();
        }
    }
}
