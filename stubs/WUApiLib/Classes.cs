// Stand-in for the Windows Update Agent type library (WUApiLib COM interop): the creatable
// classes. There is no Windows Update Agent on this machine, so the session's searcher finds no
// updates and keeps no history; downloads and installs of updates that the agent does not hold
// fail per update, as the agent reports it, and an empty update list is refused with
// WU_E_NO_UPDATE.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace WUApiLib
{
    internal static class AgentErrors
    {
        public const int WU_E_NO_UPDATE = unchecked((int)0x80240024);
        public const int WU_E_NOT_SUPPORTED = unchecked((int)0x80240042);
        public const int WU_E_DS_UNKNOWNSERVICE = unchecked((int)0x80248014);
    }

    public class UpdateCollection : IEnumerable
    {
        private readonly List<IUpdate> _updates = new List<IUpdate>();

        public int Count => _updates.Count;

        public IUpdate this[int index] => _updates[index];

        public int Add(IUpdate value)
        {
            _updates.Add(value);
            return _updates.Count - 1;
        }

        public IEnumerator GetEnumerator() => _updates.GetEnumerator();
    }

    public class UpdateCollectionClass : UpdateCollection
    {
    }

    internal class ReadOnlyList<T> : IEnumerable
    {
        protected readonly List<T> Items;
        public ReadOnlyList(IEnumerable<T> items) => Items = items.ToList();
        public int Count => Items.Count;
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    internal class UpdateHistoryEntryCollection : ReadOnlyList<IUpdateHistoryEntry>, IUpdateHistoryEntryCollection
    {
        public UpdateHistoryEntryCollection(IEnumerable<IUpdateHistoryEntry> items) : base(items) { }
    }

    internal class UpdateServiceCollection : ReadOnlyList<IUpdateService>, IUpdateServiceCollection
    {
        public UpdateServiceCollection(IEnumerable<IUpdateService> items) : base(items) { }
    }

    /// <summary>
    /// The update session of this machine's agent.
    /// </summary>
    public class UpdateSession : IUpdateSession3
    {
        public string ClientApplicationID { get; set; }

        public IUpdateSearcher CreateUpdateSearcher() => new UpdateSearcher();

        public IUpdateDownloader CreateUpdateDownloader() => new UpdateDownloader();

        public IUpdateInstaller CreateUpdateInstaller() => new UpdateInstaller();

        public IUpdateServiceManager CreateUpdateServiceManager() => new UpdateServiceManager();

        /// <summary>
        /// The agent here has installed nothing, so every history query is empty.
        /// </summary>
        public IUpdateHistoryEntryCollection QueryHistory(string criteria, int startIndex, int count)
        {
            if (startIndex < 0 || count < 0)
                throw new COMException("Invalid history range.", unchecked((int)0x80070057));
            return new UpdateHistoryEntryCollection(Enumerable.Empty<IUpdateHistoryEntry>());
        }
    }

    public class UpdateSessionClass : UpdateSession
    {
    }

    internal class UpdateService : IUpdateService
    {
        public string ServiceID { get; set; }
    }

    /// <summary>
    /// Keeps the services registered with automatic updates for the life of the process.
    /// </summary>
    internal class UpdateServiceManager : IUpdateServiceManager
    {
        internal static readonly List<UpdateService> Registered = new List<UpdateService>();

        public IUpdateServiceCollection Services
        {
            get
            {
                lock (Registered)
                    return new UpdateServiceCollection(Registered.ToList());
            }
        }

        public void RegisterServiceWithAU(string serviceID)
        {
            if (!Guid.TryParse(serviceID, out _))
                throw new COMException("Invalid service ID.", unchecked((int)0x80070057));
            lock (Registered)
            {
                if (Registered.All(x => !string.Equals(x.ServiceID, serviceID, StringComparison.OrdinalIgnoreCase)))
                    Registered.Add(new UpdateService { ServiceID = serviceID });
            }
        }

        internal static bool IsRegistered(string serviceID)
        {
            lock (Registered)
                return Registered.Any(x => string.Equals(x.ServiceID, serviceID, StringComparison.OrdinalIgnoreCase));
        }
    }

    internal class AgentJob
    {
        private readonly CancellationTokenSource _abort = new CancellationTokenSource();
        public Task Work { get; set; }
        public bool Finished { get; set; }
        public CancellationToken AbortToken => _abort.Token;
        public void RequestAbort() => _abort.Cancel();
    }

    internal class SearchJob : AgentJob, ISearchJob
    {
        public ISearchResult Result { get; set; }
    }

    internal class SearchCompletedCallbackArgs : ISearchCompletedCallbackArgs
    {
    }

    internal class SearchResult : ISearchResult
    {
        public OperationResultCode ResultCode { get; set; }
        public UpdateCollection Updates { get; set; }
    }

    internal class UpdateSearcher : IUpdateSearcher
    {
        public bool Online { get; set; } = true;
        public ServerSelection ServerSelection { get; set; }
        public string ServiceID { get; set; }

        /// <summary>
        /// A search against "others" needs a registered service; this machine's agent offers no
        /// update, so every other search succeeds with an empty list.
        /// </summary>
        public ISearchResult Search(string criteria)
        {
            if (string.IsNullOrWhiteSpace(criteria))
                throw new COMException("Invalid search criteria.", unchecked((int)0x80240032));
            if (ServerSelection == ServerSelection.ssOthers && (ServiceID == null || !UpdateServiceManager.IsRegistered(ServiceID)))
                throw new COMException("The update service is not registered.", AgentErrors.WU_E_DS_UNKNOWNSERVICE);

            return new SearchResult
            {
                ResultCode = OperationResultCode.orcSucceeded,
                Updates = new UpdateCollection()
            };
        }

        public ISearchJob BeginSearch(string criteria, object onCompleted, object state)
        {
            var job = new SearchJob();
            // Checks the criteria and service before the job starts, as the agent does.
            ISearchResult result = Search(criteria);
            job.Work = Task.Run(() =>
            {
                job.Result = job.AbortToken.IsCancellationRequested
                    ? new SearchResult { ResultCode = OperationResultCode.orcAborted, Updates = new UpdateCollection() }
                    : result;
                (onCompleted as ISearchCompletedCallback)?.Invoke(job, new SearchCompletedCallbackArgs());
            });
            return job;
        }

        public ISearchResult EndSearch(ISearchJob searchJob)
        {
            var job = (SearchJob)searchJob;
            // The result is set before the completion callback runs, so a callback that ends the
            // job does not wait for itself.
            if (job.Result == null)
                job.Work.Wait();
            return job.Result;
        }

        public int GetTotalHistoryCount() => 0;

        public IUpdateHistoryEntryCollection QueryHistory(int startIndex, int count)
        {
            if (startIndex < 0 || count < 0)
                throw new COMException("Invalid history range.", unchecked((int)0x80070057));
            return new UpdateHistoryEntryCollection(Enumerable.Empty<IUpdateHistoryEntry>());
        }
    }

    internal class UpdateOperationResult
    {
        public int HResult { get; set; }
        public OperationResultCode ResultCode { get; set; }
        public bool RebootRequired { get; set; }
    }

    /// <summary>
    /// Result and progress of one download or install run over a list of updates.
    /// </summary>
    internal class OperationRun : IDownloadResult, IDownloadProgress, IInstallationResult, IInstallationProgress,
        IDownloadProgressChangedCallbackArgs, IDownloadCompletedCallbackArgs,
        IInstallationProgressChangedCallbackArgs, IInstallationCompletedCallbackArgs
    {
        public List<UpdateOperationResult> Results { get; } = new List<UpdateOperationResult>();
        public int Total { get; set; }
        public int CurrentUpdateIndex { get; set; }
        public int CurrentUpdatePercentComplete { get; set; }
        public int PercentComplete => Total == 0 ? 100 : Results.Count * 100 / Total;
        public int HResult { get; set; }
        public bool RebootRequired => Results.Any(x => x.RebootRequired);

        public OperationResultCode ResultCode
        {
            get
            {
                if (Results.Count < Total)
                    return Results.Any(x => x.ResultCode == OperationResultCode.orcAborted) ? OperationResultCode.orcAborted : OperationResultCode.orcInProgress;
                if (Results.All(x => x.ResultCode == OperationResultCode.orcSucceeded))
                    return OperationResultCode.orcSucceeded;
                if (Results.Any(x => x.ResultCode == OperationResultCode.orcSucceeded))
                    return OperationResultCode.orcSucceededWithErrors;
                return Results.Any(x => x.ResultCode == OperationResultCode.orcAborted) ? OperationResultCode.orcAborted : OperationResultCode.orcFailed;
            }
        }

        IDownloadProgress IDownloadProgressChangedCallbackArgs.Progress => this;
        IInstallationProgress IInstallationProgressChangedCallbackArgs.Progress => this;
    }

    internal class OperationJob : AgentJob, IDownloadJob, IInstallationJob
    {
        public UpdateCollection Updates { get; set; }
        public OperationRun Run { get; } = new OperationRun();
        IDownloadProgress IDownloadJob.GetProgress() => Run;
        IInstallationProgress IInstallationJob.GetProgress() => Run;
    }

    internal abstract class UpdateOperationWorker
    {
        public bool IsForced { get; set; }
        public UpdateCollection Updates { get; set; }

        /// <summary>
        /// The outcome for one update on this machine's agent.
        /// </summary>
        protected abstract UpdateOperationResult Process(IUpdate update);

        protected OperationJob Begin(Action<OperationJob> progress, Action<OperationJob> completed, object state)
        {
            if (Updates == null || Updates.Count == 0)
                throw new COMException("There are no updates in the collection.", AgentErrors.WU_E_NO_UPDATE);

            var job = new OperationJob { Updates = Updates };
            job.Run.Total = Updates.Count;
            job.Work = Task.Run(() =>
            {
                for (int i = 0; i < job.Updates.Count; i++)
                {
                    job.Run.CurrentUpdateIndex = i;
                    if (job.AbortToken.IsCancellationRequested)
                    {
                        job.Run.Results.Add(new UpdateOperationResult { ResultCode = OperationResultCode.orcAborted });
                        continue;
                    }
                    job.Run.Results.Add(Process(job.Updates[i]));
                    job.Run.CurrentUpdatePercentComplete = 100;
                    progress?.Invoke(job);
                }
                job.Finished = true;
                completed?.Invoke(job);
            });
            return job;
        }

        protected OperationRun End(OperationJob job)
        {
            // Finished is set before the completion callback runs, so a callback that ends the job
            // does not wait for itself.
            if (!job.Finished)
                job.Work.Wait();
            return job.Run;
        }
    }

    internal class UpdateDownloader : UpdateOperationWorker, IUpdateDownloader
    {
        public DownloadPriority Priority { get; set; } = DownloadPriority.dpNormal;

        /// <summary>
        /// Content is already here for a downloaded update; no other update has a source on this
        /// machine.
        /// </summary>
        protected override UpdateOperationResult Process(IUpdate update) =>
            update.IsDownloaded
                ? new UpdateOperationResult { ResultCode = OperationResultCode.orcSucceeded }
                : new UpdateOperationResult { ResultCode = OperationResultCode.orcFailed, HResult = AgentErrors.WU_E_NOT_SUPPORTED };

        public IDownloadJob BeginDownload(object onProgressChanged, object onCompleted, object state) =>
            Begin(job => (onProgressChanged as IDownloadProgressChangedCallback)?.Invoke(job, job.Run),
                job => (onCompleted as IDownloadCompletedCallback)?.Invoke(job, job.Run), state);

        public IDownloadResult EndDownload(IDownloadJob value) => End((OperationJob)value);
    }

    internal class UpdateInstaller : UpdateOperationWorker, IUpdateInstaller4
    {
        public bool AttemptCloseAppsIfNecessary { get; set; }

        /// <summary>
        /// An installed update needs nothing more; installing needs downloaded content and an
        /// update handler, and this machine has no handler.
        /// </summary>
        protected override UpdateOperationResult Process(IUpdate update)
        {
            if (update.IsInstalled)
                return new UpdateOperationResult { ResultCode = OperationResultCode.orcSucceeded };
            if (!update.IsDownloaded)
                return new UpdateOperationResult { ResultCode = OperationResultCode.orcFailed, HResult = unchecked((int)0x80240022) };
            return new UpdateOperationResult { ResultCode = OperationResultCode.orcFailed, HResult = AgentErrors.WU_E_NOT_SUPPORTED };
        }

        public IInstallationJob BeginInstall(object onProgressChanged, object onCompleted, object state) =>
            Begin(job => (onProgressChanged as IInstallationProgressChangedCallback)?.Invoke(job, job.Run),
                job => (onCompleted as IInstallationCompletedCallback)?.Invoke(job, job.Run), state);

        public IInstallationResult EndInstall(IInstallationJob value) => End((OperationJob)value);

        /// <summary>
        /// Nothing is ever staged by this machine's agent, so there is nothing to commit.
        /// </summary>
        public void Commit(uint dwFlags)
        {
        }
    }

    internal class AutomaticUpdatesSettings : IAutomaticUpdatesSettings3
    {
        public AutomaticUpdatesNotificationLevel NotificationLevel { get; set; } = AutomaticUpdatesNotificationLevel.aunlNotConfigured;
        public bool ReadOnly => false;
        public bool Required => false;
        public void Refresh() { }
    }

    /// <summary>
    /// No automatic-updates run has happened here, so there is nothing to report.
    /// </summary>
    internal class AutomaticUpdatesResults : IAutomaticUpdatesResults
    {
    }

    /// <summary>
    /// Automatic updates of this machine: there is no automatic-updates service.
    /// </summary>
    public class AutomaticUpdatesClass : IAutomaticUpdates2
    {
        public bool ServiceEnabled => false;
        public IAutomaticUpdatesSettings Settings { get; } = new AutomaticUpdatesSettings();
        public IAutomaticUpdatesResults Results { get; } = new AutomaticUpdatesResults();
    }
}
