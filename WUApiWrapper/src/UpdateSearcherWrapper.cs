/*
 * Runs Windows Update searches and history queries. The constructor applies the configured server
 * to the searcher. Begin runs Prepare, which can switch to a specific service, and starts a search
 * with this object as the callback so Invoke raises OnCompleted. BeginAsync skips Prepare, settles
 * a task from a separate callback object, and if starting the search throws on a non-default
 * server it falls back to the default server and tries once more. History queries go to the
 * searcher or, with criteria, to the parent instance's session.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WUApiLib;
using WUApiWrapper.Data;
using WUApiWrapper.Data.CallbackImp;
using WUApiWrapper.Data.Pipeline;
using WUApiWrapper.Data.Pipeline.Results;
using WUApiWrapper.Data.Settings;

namespace WUApiWrapper
{
    /// <summary>
    /// Completion data for the Begin path: the raw job, the raw search result taken from the
    /// wrapped result, and the callback arguments.
    /// </summary>
    public class SearchCompletedEventArgs : EventArgs
    {
        public ISearchJob Job { get; set; }
        public ISearchResult Result { get; set; }

        public ISearchCompletedCallbackArgs CallbackArgs { get; set; }
    }

    public class UpdateSearcherWrapper : UpdateWorkerWrapper<IUpdateSearcher, ISearchJob, WUASearchResult, UpdateSearchArgs, ISearchCompletedCallbackArgs, UpdateSearchCompleted>, ISearchCompletedCallback
    {
        private readonly WUASearchSettings _settings;

        private WUAInstance _parentInstance;

        public UpdateSearcherWrapper(WUAInstance instance, IUpdateSearcher worker, WUASearchSettings settings) : base(worker)
        {
            _parentInstance = instance;
            _settings = settings;
            // The selection stays on the searcher, and Prepare or the fallback in BeginAsync can
            // change it later.
            worker.ServerSelection = settings.Server;
        }

        protected override void Prepare(UpdateSearchArgs args)
        {
            // Without a service ID the searcher keeps its current server selection and online
            // setting.
            if (args.ServiceID != null)
            {
                // Just here for good measure
                Worker.ServerSelection = ServerSelection.ssOthers;
                Worker.ServiceID = args.ServiceID;
                Worker.Online = args.SearchOnline;
            }
        }

        public int GetHistoryCount => Worker.GetTotalHistoryCount();
        
        public UpdateHistory QueryCurrentUpdateHistory()
        {
            // Reads the total first, so a total of 12, for example, queries entries 0 through 11
            // in one call.
            return QueryUpdateHistory(0, GetHistoryCount);
        }

        public UpdateHistory QueryUpdateHistory(int startIndex, int count)
        {
            return new UpdateHistory(Worker.QueryHistory(startIndex, count));
        }

        public UpdateHistory QueryUpdateHistory(string criteria, int startIndex, int count)
        {
            // The session is cast to IUpdateSession3, whose QueryHistory takes a criteria string.
            var result = ((IUpdateSession3)_parentInstance.Session).QueryHistory(criteria, startIndex, count);
            return new UpdateHistory(result);
        }

        protected override ISearchJob BeginInternal(UpdateSearchArgs args)
        {
            var query = args.ToQuery();
            return Worker.BeginSearch(query, this, State);
        }
        

        public override Task<WUASearchResult> BeginAsync(UpdateSearchArgs args, CancellationToken cancelToken = default)
        {
            var completionSource = new TaskCompletionSource<WUASearchResult>();
            // Only a searcher already set to ssOthers takes the service ID here; the Online flag
            // set in Prepare is not applied on this path.
            if (Worker.ServerSelection == ServerSelection.ssOthers)
                Worker.ServiceID = args.ServiceID;
            var state = new object();
            // Define callbacks as Action
            var completionAction = new Action<ISearchJob, ISearchCompletedCallbackArgs>((job, _) =>
            {
                try
                {
                    WUASearchResult result = End(job);
                    completionSource.TrySetResult(result);
                }
                catch (Exception ex)
                {
                    completionSource.TrySetException(ex);
                }
            });

            SearchCompletedCallback completedCallbackImp = new SearchCompletedCallback(completionAction);
            try
            {
                ISearchJob curJob = Worker.BeginSearch(args.ToQuery(), completedCallbackImp, state);

                cancelToken.Register(() =>
                {
                    curJob.RequestAbort();
                    completionSource.TrySetCanceled();
                });
            }
            catch (Exception ex)
            {
                // On the default server there is nothing left to retry: the task fails with the
                // start's error.
                if (Worker.ServerSelection == ServerSelection.ssDefault)
                    return Task.FromException<WUASearchResult>(ex);
                // The switch to ssDefault stays on the searcher, so later searches also use the
                // default server. If the retry fails it reaches the ssDefault check, so there is
                // at most one retry: for example, ssWindowsUpdate fails, ssDefault is tried, and a
                // second failure yields a faulted task.
                Worker.ServerSelection = ServerSelection.ssDefault;
                return BeginAsync(args);

            }

            return completionSource.Task;
        }

        protected override WUASearchResult End(ISearchJob job)
        {
            var searchResult = Worker.EndSearch(job);
            return WUASearchResult.FromResult(searchResult);
        }

        public override void Invoke(ISearchJob job, ISearchCompletedCallbackArgs args)
        {
            // The job is finished through End before the event is built, so handlers receive the
            // completed result.
            WUASearchResult searchResult = End(job);
            OnCompleted.Invoke(new SearchCompletedEventArgs()
            {
                Job = job,
                Result = searchResult.Result,
                CallbackArgs = args
            });
        }
    }
}
