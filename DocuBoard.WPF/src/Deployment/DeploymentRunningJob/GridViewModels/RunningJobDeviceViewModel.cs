/*
 * Builds one device row for a running job, copying the history rows and computing progress and
 * errors from their states right away. Progress is the share of history entries in
 * InstallationSuccess. HasErrors is true if any entry failed to download or install.
 */
using System.Collections.Generic;
using System.Linq;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRunningJob.GridViewModels
{
    public class RunningJobDeviceViewModel : JobDeviceViewModel
    {
        public RunningJobDeviceViewModel(
            PatchManagementDeployableJobDTO job,
            PatchManagementDeployableJobAssignedObjectDTO model,
            AssetManagementDeviceDTO device,
            IList<RunningJobDeviceHistoryViewModel> history)
        {
            I3D = device.I3D;
            Device = device.ShortName;

            Job = job;
            Model = model;
            // Copies the passed history into a new list, so later changes to the caller's list do
            // not reach this row.
            History = new List<JobDeviceHistoryViewModel>(history);

            // Runs once here; later history changes need another CalculateProgress call.
            CalculateProgress();
        }

        public PatchManagementDeployableJobDTO Job { get; }
        public PatchManagementDeployableJobAssignedObjectDTO Model { get; private set; }

        public override void CalculateProgress()
        {
            if (History.Count == 0)
            {
                ProgressInPercent = 0;
            }
            else
            {
                // Multiplies before dividing so integer division keeps precision: 3 successes out
                // of 4 entries gives 300 / 4 = 75, and 1 of 3 gives 33.
                ProgressInPercent = 100
                    * History.Count(f => ((RunningJobDeviceHistoryViewModel)f).State == RunningJobDeviceHistoryState.InstallationSuccess)
                    / History.Count;
            }

            // Each entry is cast to RunningJobDeviceHistoryViewModel, so any other
            // JobDeviceHistoryViewModel subtype in History throws InvalidCastException.
            HasErrors = History.Count(
                f => ((RunningJobDeviceHistoryViewModel)f).State == RunningJobDeviceHistoryState.DownloadFailed
                    || ((RunningJobDeviceHistoryViewModel)f).State == RunningJobDeviceHistoryState.InstallationFailed) > 0;
        }
    }
}
