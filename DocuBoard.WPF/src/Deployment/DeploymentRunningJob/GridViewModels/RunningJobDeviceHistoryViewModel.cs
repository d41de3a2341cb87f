/*
 * Turns one installation history record into a grid row by choosing a single state, a message and
 * a timestamp. The constructor checks installation status before download status, so a finished or
 * failed installation hides any download result. Only a record whose two statuses both hold their
 * default value counts as not started. Cancel does nothing for these rows.
 */
using System.Threading.Tasks;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRunningJob.GridViewModels
{
    public class RunningJobDeviceHistoryViewModel : JobDeviceHistoryViewModel
    {
        private RunningJobDeviceHistoryState _state;

        /// <summary>
        /// Checks are ordered: installation success, any other non-default installation status,
        /// download success, any other non-default download status, and finally not started. For
        /// example, download Success with installation Success yields InstallationSuccess, and the
        /// download time is never shown.
        /// </summary>
        public RunningJobDeviceHistoryViewModel(
            PatchManagementDeployableJobInstallationHistoryDTO model,
            string packageName,
            string deviceName,
            string version)
        {
            Model = model;
            DeviceName = deviceName;
            Version = version;

            // A blank or whitespace package name is replaced by a localized placeholder.
            Software = string.IsNullOrWhiteSpace(packageName) ? LocalizedStrings.RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_KeineBezeichnung : packageName;

            if (model.InstallationStatus == Bradefen.Common.DeployableJobInstallationType.Success)
            {
                State = RunningJobDeviceHistoryState.InstallationSuccess;
                StateMessage = LocalizedStrings.RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_InstallationErfolgreich;
                // "g" is the current culture's short date plus short time; a missing end time
                // leaves DateTimeStamp null.
                DateTimeStamp = model.InstallationEndTime?.ToString("g");
                return;
            }

            // Any installation status that is neither Success nor the enum default counts as a
            // failure, including statuses that may later be added to the enum.
            if (model.InstallationStatus != default(Bradefen.Common.DeployableJobInstallationType))
            {
                State = RunningJobDeviceHistoryState.InstallationFailed;
                StateMessage = LocalizedStrings.RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_InstallationFehlgeschlagen;
                DateTimeStamp = model.InstallationEndTime?.ToString("g");
                Message = Model.InstallationErrorMessage;
                return;
            }

            if (model.DownloadStatus == Bradefen.Common.DeployableJobDownloadType.Success)
            {
                State = RunningJobDeviceHistoryState.DownloadSuccess;
                StateMessage = LocalizedStrings.RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_DownloadErfolgreich;
                DateTimeStamp = model.DownloadEndTime?.ToString("g");
                return;
            }

            // Download failures use the download end time and error text; installation fields are
            // ignored here because installation status was default.
            if (model.DownloadStatus != default(Bradefen.Common.DeployableJobDownloadType))
            {
                State = RunningJobDeviceHistoryState.DownloadFailed;
                StateMessage = LocalizedStrings.RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_DownloadFehlgeschlagen;
                Message = Model.DownloadErrorMessage;
                DateTimeStamp = model.DownloadEndTime?.ToString("g");
                return;
            }

            // No timestamp or message is set in this case.
            State = RunningJobDeviceHistoryState.NotRunning;
            StateMessage = LocalizedStrings.RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_NichtGestartet;
        }

        public PatchManagementDeployableJobInstallationHistoryDTO Model { get; private set; }

        public RunningJobDeviceHistoryState State
        {
            get => _state;
            set => SetProperty(ref _state, value, () => State);
        }

        /// <summary>
        /// Nothing to cancel for a history row; the task is already complete.
        /// </summary>
        public override Task Cancel()
        {
            return Task.CompletedTask;
        }
    }
}
