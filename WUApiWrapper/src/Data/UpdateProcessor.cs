/*
 * Drives one update through EULA acceptance, download and install, using a session's downloader
 * and installer, and tracks the download and install percentages. SetSession must run before
 * RunProcessor or ForceInstall, since both use the stored session. It also subscribes to
 * session-wide progress and completion events, and each handler filters them down to this update.
 * RunProcessor awaits each stage in order and folds the outcome into one ProcessResult.
 * ForceInstall starts only the next needed stage without waiting for it. The percent properties
 * are virtual so a subclass can raise change notifications.
 */
using System;
using System.Threading.Tasks;
using WUApiLib;
using WUApiWrapper.Data.Pipeline.Results;
using WUApiWrapper.Events;
using UpdateInstallArgs = WUApiWrapper.Data.Pipeline.UpdateInstallArgs;

namespace WUApiWrapper.Data
{
    /// <summary>
    /// A high-level wrapper for IUpdate that provides full process functionality for an update. 
    /// </summary>
    public class UpdateProcessor
    {
        /// <summary>
        /// These are protected so a subclass override of the percent properties can store values
        /// directly without going back through the setter.
        /// </summary>
        protected int downloadPercent;
        protected int installPercent;

        public virtual int DownloadPercent
        {
            get => downloadPercent;
            protected set => downloadPercent = value;
        }

        public virtual int InstallPercent
        {
            get => installPercent;
            protected set => installPercent = value;
        }

        public Update Update { get; }

        /// <summary>
        /// Null until SetSession runs, and every method that uses the session depends on that call.
        /// </summary>
        private WUAInstance _session;
        public UpdateProcessor(IUpdate update) => Update = new Update(update);
        public UpdateProcessor(Update update) => Update = update;

        /// <summary>
        /// Uses the <paramref name="session"/> to bind update events.
        /// </summary>
        /// <param name="session"></param>
        internal void SetSession(WUAInstance session)
        {
            _session = session;

            // These events come from the shared downloader and installer, so the handlers also
            // fire for other updates and must check their arguments. Calling SetSession again adds
            // every handler a second time.
            _session.Downloader.OnProgressChanged += DownloadProgressChanged;
            _session.Installer.OnProgressChanged += InstallProgressChanged;
            _session.Downloader.OnCompleted += DownloadCompleted;
            _session.Installer.OnCompleted += InstallCompleted;

            // Seeds the percentages from the update's current state, so an update that is already
            // downloaded or installed starts at 100 rather than 0.
            DownloadPercent = Update.IsDownloaded ? 100 : 0;
            InstallPercent = Update.IsInstalled ? 100 : 0;
        }


        protected virtual void Notify_DownloadCompleted() { }
        protected virtual void Notify_InstallCompleted() { }


        private void DownloadProgressChanged(UpdateDownloadProgressChangedArgs args)
        {
            // A progress event can cover several updates; only progress matched to this update's
            // handle is used.
            if (!args.TryGetProgress(Update.IUpdate, out var progress))
                return;

            DownloadPercent = progress.ProgressPercent;
        }


        private void InstallProgressChanged(UpdateInstallationProgressChangedArgs args)
        {
            if (!args.TryGetProgress(Update.IUpdate, out var progress))
                return;

            InstallPercent = progress.ProgressPercent;
        }

        private void DownloadCompleted(DownloadCompletedArgs args)
        {
            if (!args.Contains(Update.IUpdate))
                return;

            Notify_DownloadCompleted();
        }

        private void InstallCompleted(InstallationCompletedArgs args)
        {
            if (!args.Contains(Update.IUpdate))
                return;

            Notify_InstallCompleted();

            // The method returns when the update already reports as installed or when no reboot is
            // needed. Otherwise the session commits the pending updates.
            if (Update.IsInstalled || !args.Result.RebootRequired)
                return;

            _session.Installer.CommitUpdates();
        }
        /// <summary>
        /// This method spawns an asynchronous process which handles the downloading
        /// and installing of the update.
        /// <para>Note that this method does not manage the commiting of the update
        /// when the update result returns "Reboot required". This is so you can 
        /// determine when the commit will occur.</para>
        /// </summary>
        public async Task<ProcessResult> RunProcessor(UpdateInstallArgs args)
        {
            // Stage starts at Init and moves forward before each step, so the returned Stage shows
            // how far the process got.
            var result = new ProcessResult(null)
            {
                Stage = UpdateProcessStage.Init
            };

            // When the EULA is not accepted, ForceEULA decides the outcome. Either the EULA is
            // accepted on the update, or the method returns orcFailed at stage AwaitingEULA before
            // any download starts.
            if (!Update.IUpdate.EulaAccepted)
            {
                result.Stage = UpdateProcessStage.AwaitingEULA;

                if (args.ForceEULA)
                    Update.IUpdate.AcceptEula();
                else
                {
                    result.ResultCode = OperationResultCode.orcFailed;
                    result.Message = $"EULA not accepted for '{Update.IUpdate.Title}'.";
                    return result;
                }
            }

            WUADownloadResult dResult = null;
            if (!Update.IsDownloaded)
            {
                result.Stage = UpdateProcessStage.Downloading;
                // The progress callback writes DownloadPercent directly, in addition to the
                // session-wide progress handler.
                dResult = await _session.Downloader.BeginAsync(new Pipeline.UpdateDownloadArgs(Update.IUpdate),
                    args => DownloadPercent = args.Progress.PercentComplete);
                // Copies the download's code, HResult and a stage message into result; the install
                // step overwrites them later if it runs.
                CheckState(ref result, dResult);
            }
            else
            {
                // This made-up success lets the check below treat an update that is already
                // downloaded the same as one just downloaded.
                dResult = new WUADownloadResult
                {
                    ResultCode = OperationResultCode.orcSucceeded,
                    Message = "Already Downloaded"
                };
            }

            // The method stops after a failed or missing download result, or when the update is
            // already installed. If the update was already both downloaded and installed,
            // CheckState never ran, so result still has stage Init.
            if (dResult == null || dResult.ResultCode != OperationResultCode.orcSucceeded || Update.IsInstalled)
                return result;

            result.Stage = UpdateProcessStage.Installing;

            var iResult = await _session.Installer.BeginAsync(new Pipeline.UpdateInstallArgs(Update.IUpdate),
                args => InstallPercent = args.Progress.PercentComplete);

            // Only success sets the stage to AwaitingReboot or Done and sets a CommitResult. Any
            // other code leaves the stage at Installing and CommitResult null.
            if (iResult.ResultCode == OperationResultCode.orcSucceeded)
            {
                if (iResult.RebootRequired)
                {
                    result.Stage = UpdateProcessStage.AwaitingReboot;
                    // RequiresRestart is set only on this path, so it stays false in every other
                    // outcome.
                    result.RequiresRestart = iResult.RebootRequired;

                    // commit the update regardless of install mode.
                    result.CommitResult = _session.Installer.CommitUpdates();
                }
                else
                {
                    result.Stage = UpdateProcessStage.Done;
                    result.CommitResult = Pipeline.Results.CommitResult.None;
                }
            }

            // This runs after the final stage is set, so the message names that stage. For
            // example, success with a reboot gives "Process at stage AwaitingReboot succeeded."
            CheckState(ref result, iResult);

            return result;
        }

        /// <summary>
        /// Overwrites result's code, HResult and Message. Any ResultCode other than the six listed
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private void CheckState<TResult>(ref ProcessResult result, WUAResult<TResult> code)
        {
            result.ResultCode = code.ResultCode;
            result.HResult = code.HResult;
            result.Message = code.ResultCode switch
            {
                OperationResultCode.orcNotStarted => $"Process at stage {result.Stage} has not started.",
                OperationResultCode.orcInProgress => $"Process at stage {result.Stage} is in progress.",
                OperationResultCode.orcSucceeded => $"Process at stage {result.Stage} succeeded.",
                OperationResultCode.orcSucceededWithErrors => $"Process at stage {result.Stage} succeeded with errors.",
                OperationResultCode.orcFailed => $"Process at stage {result.Stage} has failed.",
                OperationResultCode.orcAborted => $"Process at stage {result.Stage} was aborted.",
                _ => throw new ArgumentOutOfRangeException(nameof(code), code, null)
            };
        }

        /// <summary>
        /// Don't fuck around, just install it.
        /// </summary>
        public void ForceInstall()
        {
            // Each call performs at most one stage without awaiting it. If the update is not
            // downloaded, the call starts the download and returns, so a later call is needed to
            // start the install.
            var update = Update.IUpdate;
            var updates = new UpdateCollectionClass { update };
            if (!Update.IUpdate.EulaAccepted)
                Update.IUpdate.AcceptEula();

            if (!update.IsDownloaded)
            {
                _session.Downloader.Begin(new Pipeline.UpdateDownloadArgs(updates));
                return;
            }

            // Returns without starting anything when the update is already installed.
            if (update.IsInstalled)
                return;

            var installationBehavior = update.InstallationBehavior;
            _session.Installer.Begin(new Pipeline.UpdateInstallArgs(updates));
        }

        private void UpdateDownloadPercent(IDownloadProgressChangedCallbackArgs args)
        {
            DownloadPercent = args.Progress.PercentComplete;
        }

        private void UpdateInstallPercent(IInstallationProgressChangedCallbackArgs args)
        {
            InstallPercent = args.Progress.PercentComplete;
        }
    }
}
