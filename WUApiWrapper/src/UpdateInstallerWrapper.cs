/*
 * Drives installations through a Windows Update installer the same way the download wrapper drives
 * downloads: Begin runs Prepare, then starts the install with this object as both callbacks so the
 * Invoke methods raise the events. BeginAsync passes separate callback objects and settles a task
 * from the completion callback without raising those events. CommitUpdates finishes a staged
 * install through the fourth installer interface and turns COM failures into a result instead of
 * throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using WUApiLib;
using WUApiWrapper.Data;
using WUApiWrapper.Data.CallbackImp;
using WUApiWrapper.Data.Pipeline;
using WUApiWrapper.Data.Pipeline.Jobs;
using WUApiWrapper.Data.Pipeline.Results;
using WUApiWrapper.Events;
using CommitResult = WUApiWrapper.Data.Pipeline.Results.CommitResult;

namespace WUApiWrapper
{
    public class UpdateInstallerWrapper : UpdateWorkerWrapper<IUpdateInstaller, IInstallationJob, WUAInstallResult, UpdateInstallArgs, IInstallationCompletedCallbackArgs, IInstallationProgressChangedCallbackArgs, UpdateInstallCompleted, UpdateInstallProgressChanged>, IInstallationCompletedCallback, IInstallationProgressChangedCallback
    {
        public IUpdateInstaller2? Worker2 => (IUpdateInstaller2) Worker;
        public IUpdateInstaller3? Worker3 => (IUpdateInstaller3) Worker;
        public IUpdateInstaller4? Worker4 => (IUpdateInstaller4) Worker;
        /// <summary>
        /// True when the installer also implements IUpdateInstaller3.
        /// </summary>
        public bool IsWin10 => Worker is IUpdateInstaller3;

        public UpdateInstallerWrapper(IUpdateInstaller worker) : base(worker)
        {
            
        }

        protected override void Prepare(UpdateInstallArgs args)
        {
            Worker.Updates = args.Updates;
            // Worker4 is a direct cast, so Prepare, and with it Begin and BeginAsync, needs an
            // installer that implements IUpdateInstaller4; the flag stays set on the shared
            // installer for later installs.
            Worker4.AttemptCloseAppsIfNecessary = true;
        }

        /// <summary>
        /// Completes the installation of specified updates on the local computer.
        /// </summary>
        public CommitResult CommitUpdates()
        {
            uint batchFlags = 0;
            try
            {
                // The worker is tested for the fourth interface so an unsupported worker
                // returns Unsupported.
                if (Worker is IUpdateInstaller4 worker4)
                {
                    worker4.Commit(batchFlags);
                    return Data.Pipeline.Results.CommitResult.Success;
                }
                else return Data.Pipeline.Results.CommitResult.Unsupported;
            }
            catch (COMException ex)
            {
                // Only COM errors become a failed CommitResult built from the exception; any other
                // exception still propagates to the caller.
                return new Data.Pipeline.Results.CommitResult(ex);
            }
        }

        protected override IInstallationJob BeginInternal(UpdateInstallArgs args)
        {
            // Passes this object as both callbacks so the COM installer calls the Invoke methods
            // below.
            return Worker.BeginInstall(this, this, State);
        }

        public override Task<WUAInstallResult> BeginAsync(UpdateInstallArgs args, CancellationToken cancelToken = default)
        {
            return BeginAsync(args, null, cancelToken);
        }

        public override Task<WUAInstallResult> BeginAsync(UpdateInstallArgs args, Action<IInstallationProgressChangedCallbackArgs> progressCallback = null, CancellationToken cancelToken = default)
        {
            var completionSource = new TaskCompletionSource<WUAInstallResult>();
            // A fresh state object for each call goes to the job, while the Begin path uses State,
            // which is null.
            var state = new object();


            // Define callbacks as Action
            var progressAction = new Action<IInstallationJob, IInstallationProgressChangedCallbackArgs>((_, e) =>
            {
                progressCallback?.Invoke(e);
            });
            // Settles the task from End's result or exception; if cancellation already set the
            // task, TrySetResult and TrySetException do nothing.
            var completionAction = new Action<IInstallationJob, IInstallationCompletedCallbackArgs>((job, _) =>
            {
                try
                {
                    WUAInstallResult result = End(job);
                    completionSource.TrySetResult(result);
                }
                catch (Exception ex)
                {
                    completionSource.TrySetException(ex);
                }

            });

            // Convert to COM-visible callback implementations
            InstallProgressChangedCallback progressCallbackImp = new InstallProgressChangedCallback(progressAction);
            InstallCompletedCallback completedCallbackImp = new InstallCompletedCallback(completionAction);


            // Prepare must run first, because it puts the updates and the close-apps flag on the
            // installer before the job starts.
            Prepare(args);
            IInstallationJob curJob = Worker.BeginInstall(progressCallbackImp, completedCallbackImp, state);

            // Cancel sequence: request an abort, then cancel the task unless a result
            // was already set. The completion callback ends the job.
            cancelToken.Register(() =>
            {
                // Register runs this at once when the token is already cancelled, so an early
                // cancel still aborts the job.
                curJob.RequestAbort();
                completionSource.TrySetCanceled();
            });

            return completionSource.Task;
        }

        protected override WUAInstallResult End(IInstallationJob job)
        {
            IInstallationResult installResult = Worker.EndInstall(job);
            return WUAInstallResult.FromResult(installResult);
        }

        public override void Invoke(IInstallationJob job, IInstallationProgressChangedCallbackArgs args)
        {
            OnProgressChanged?.Invoke(new UpdateInstallationProgressChangedArgs()
            {
                Job = new WUAInstallJob(job),
                Args = args,
            });
        }

        /// <summary>
        /// End runs before the event is built, so if it throws no event is raised and the exception
        /// leaves Invoke.
        /// </summary>
        public override void Invoke(IInstallationJob job, IInstallationCompletedCallbackArgs args)
        {
            OnCompleted?.Invoke(new InstallationCompletedArgs()
            {
                Job = new WUAInstallJob(job),
                Result = End(job),
                Args = args,
            });
        }
    }
}
