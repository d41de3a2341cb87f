/*
 * Drives downloads through a Windows Update downloader in two ways. Begin, from the base class,
 * runs Prepare and then starts the download with this object as both callbacks, so the COM layer
 * calls the Invoke methods, which raise OnProgressChanged and OnCompleted. BeginAsync instead
 * hands separate callback objects to the downloader and completes a task from the completion
 * callback, so those events are not raised on that path. Both paths configure the shared
 * downloader in Prepare before starting and finish the job through End.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WUApiLib;
using WUApiWrapper.Data;
using WUApiWrapper.Data.CallbackImp;
using WUApiWrapper.Data.Pipeline;
using WUApiWrapper.Data.Pipeline.Jobs;
using WUApiWrapper.Data.Pipeline.Results;
using WUApiWrapper.Events;

namespace WUApiWrapper
{
    public class UpdateDownloadWrapper : UpdateWorkerWrapper<IUpdateDownloader, IDownloadJob, WUADownloadResult, UpdateDownloadArgs, IDownloadCompletedCallbackArgs, IDownloadProgressChangedCallbackArgs, UpdateDownloadCompleted, UpdateDownloadProgressChanged>, IDownloadCompletedCallback, IDownloadProgressChangedCallback
    {
        public UpdateDownloadWrapper(IUpdateDownloader worker) : base(worker)
        {

        }

        /// <summary>
        /// Begin passes this null state to BeginDownload; BeginAsync uses its own fresh object
        /// instead.
        /// </summary>
        protected override object State => null;

        protected override void Prepare(UpdateDownloadArgs args)
        {
            // These settings are written to the shared downloader and stay in force for every
            // later download it starts.
            Worker.Priority = DownloadPriority.dpExtraHigh;
            Worker.IsForced = true;
            Worker.Updates = args.Updates;
        }

        protected override IDownloadJob BeginInternal(UpdateDownloadArgs args)
        {
            return Worker.BeginDownload(this, this, State);
        }

        public override Task<WUADownloadResult> BeginAsync(UpdateDownloadArgs args, CancellationToken cancelToken = default)
        {
            // Forwards with no progress callback, so progress reports are dropped.
            return BeginAsync(args, null, cancelToken);
        }

        public override Task<WUADownloadResult> BeginAsync(UpdateDownloadArgs args, Action<IDownloadProgressChangedCallbackArgs> progressCallback = null, CancellationToken cancelToken = default)
        {
            var completionSource = new TaskCompletionSource<WUADownloadResult>();
            var state = new object();

            // Define callbacks as Action
            var progressAction = new Action<IDownloadJob, IDownloadProgressChangedCallbackArgs>((job, e) =>
            {
                progressCallback?.Invoke(e);
            });
            // Runs when the download finishes or is aborted; End's result or its exception settles
            // the task, and the Try methods leave an already cancelled task as it is.
            var completionAction = new Action<IDownloadJob, IDownloadCompletedCallbackArgs>((job, _) =>
            {
                try
                {
                    WUADownloadResult result = End(job);
                    completionSource.TrySetResult(result);
                }
                catch (Exception ex)
                {
                    completionSource.TrySetException(ex);
                }
            });

            // Convert to COM-visible callback implementations
            DownloadProgressChangedCallback progressCallbackImp = new DownloadProgressChangedCallback(progressAction);
            DownloadCompletedCallback completedCallbackImp = new DownloadCompletedCallback(completionAction);

            // The updates must be on the downloader before BeginDownload starts the job.
            Prepare(args);
            IDownloadJob curJob = Worker.BeginDownload(progressCallbackImp, completedCallbackImp, state);

            // Cancelling asks for an abort and marks the task cancelled; the callback ends the job.
            // TrySetCanceled has no effect if completion already set a result.
            cancelToken.Register(() =>
            {
                // If the token is already cancelled, Register runs this at once, aborting the job
                // that was just started.
                curJob.RequestAbort();
                completionSource.TrySetCanceled();
            });

            return completionSource.Task;
        }

        protected override WUADownloadResult End(IDownloadJob job)
        {
            IDownloadResult downloadResult = Worker.EndDownload(job);
            return WUADownloadResult.FromResult(downloadResult);
        }

        public override void Invoke(IDownloadJob job, IDownloadProgressChangedCallbackArgs args)
        {
            OnProgressChanged?.Invoke(new UpdateDownloadProgressChangedArgs()
            {
                Job = new WUADownloadJob(job),
                Args = args,
            });
        }

        /// <summary>
        /// End runs while the event data is built, so if it throws no event is raised and the
        /// exception leaves Invoke.
        /// </summary>
        public override void Invoke(IDownloadJob job, IDownloadCompletedCallbackArgs args)
        {
            OnCompleted?.Invoke(new DownloadCompletedArgs()
            {
                Job = new WUADownloadJob(job),
                Result = End(job),
                Args = args,
            });
        }
    }
}
