using System;
using System.Threading.Tasks;
using Bradefen.Interfaces.RMMMonitoring;
using RMM.Checks.Shared.Entities;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails
{
    /// <summary>
    /// View model of the details window of one check output.
    /// </summary>
    public interface ICheckOutputResultViewModel
    {
        Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D,
            object checkSelfHealingOutput = null, object checkSelfHealingInput = null, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null);
    }
}
