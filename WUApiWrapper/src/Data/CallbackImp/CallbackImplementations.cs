using System;
using WUApiLib;

namespace WUApiWrapper.Data.CallbackImp
{
    /// <summary>
    /// Callback object handed to the agent's begin calls; Invoke runs its action.
    /// </summary>
    public abstract class ActionCallback<TJob, TArgs>
    {
        private readonly Action<TJob, TArgs> _action;

        protected ActionCallback(Action<TJob, TArgs> action) => _action = action;

        public void Invoke(TJob job, TArgs callbackArgs) => _action(job, callbackArgs);
    }

    public class SearchCompletedCallback : ActionCallback<ISearchJob, ISearchCompletedCallbackArgs>, ISearchCompletedCallback
    {
        public SearchCompletedCallback(Action<ISearchJob, ISearchCompletedCallbackArgs> action) : base(action) { }
    }

    public class DownloadProgressChangedCallback : ActionCallback<IDownloadJob, IDownloadProgressChangedCallbackArgs>, IDownloadProgressChangedCallback
    {
        public DownloadProgressChangedCallback(Action<IDownloadJob, IDownloadProgressChangedCallbackArgs> action) : base(action) { }
    }

    public class DownloadCompletedCallback : ActionCallback<IDownloadJob, IDownloadCompletedCallbackArgs>, IDownloadCompletedCallback
    {
        public DownloadCompletedCallback(Action<IDownloadJob, IDownloadCompletedCallbackArgs> action) : base(action) { }
    }

    public class InstallProgressChangedCallback : ActionCallback<IInstallationJob, IInstallationProgressChangedCallbackArgs>, IInstallationProgressChangedCallback
    {
        public InstallProgressChangedCallback(Action<IInstallationJob, IInstallationProgressChangedCallbackArgs> action) : base(action) { }
    }

    public class InstallCompletedCallback : ActionCallback<IInstallationJob, IInstallationCompletedCallbackArgs>, IInstallationCompletedCallback
    {
        public InstallCompletedCallback(Action<IInstallationJob, IInstallationCompletedCallbackArgs> action) : base(action) { }
    }
}
