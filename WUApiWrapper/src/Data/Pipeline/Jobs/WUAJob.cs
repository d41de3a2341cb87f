using System.Linq;
using WUApiLib;

namespace WUApiWrapper.Data.Pipeline.Jobs
{
    /// <summary>
    /// Wraps one agent job handle.
    /// </summary>
    public class WUAJob<TIJob>
    {
        public TIJob Job { get; }

        public WUAJob(TIJob job)
        {
            Job = job;
        }
    }

    /// <summary>
    /// A job over a list of updates whose progress the agent reports per update.
    /// </summary>
    public abstract class WUAJobWithProgress<TIJob> : WUAJob<TIJob>
    {
        protected WUAJobWithProgress(TIJob job) : base(job)
        {
        }

        public abstract UpdateCollection Updates { get; }

        /// <summary>
        /// Position of the update in the job's list, or -1 when the job does not hold it.
        /// </summary>
        protected int IndexOf(IUpdate update)
        {
            var updates = Updates;
            if (updates == null || update == null)
                return -1;
            for (int i = 0; i < updates.Count; i++)
            {
                if (Equals(updates[i], update))
                    return i;
            }
            return -1;
        }

        public bool Contains(IUpdate update) => IndexOf(update) >= 0;

        /// <summary>
        /// Updates before the current one are done, the current one is at the agent's current
        /// percentage and later ones have not started; an update outside the job gives an invalid
        /// snapshot.
        /// </summary>
        protected ProgressSnapshot GetProgress(IUpdate update, int currentUpdateIndex, int currentUpdatePercentComplete)
        {
            int index = IndexOf(update);
            if (index < 0)
                return ProgressSnapshot.Invalid;
            if (index < currentUpdateIndex)
                return new ProgressSnapshot(100);
            if (index == currentUpdateIndex)
                return new ProgressSnapshot(currentUpdatePercentComplete);
            return new ProgressSnapshot(0);
        }

        public abstract ProgressSnapshot GetProgress(IUpdate update);
    }

    public class WUADownloadJob : WUAJobWithProgress<IDownloadJob>
    {
        public WUADownloadJob(IDownloadJob job) : base(job)
        {
        }

        public override UpdateCollection Updates => Job.Updates;

        public override ProgressSnapshot GetProgress(IUpdate update)
        {
            var progress = Job.GetProgress();
            return GetProgress(update, progress.CurrentUpdateIndex, progress.CurrentUpdatePercentComplete);
        }
    }

    public class WUAInstallJob : WUAJobWithProgress<IInstallationJob>
    {
        public WUAInstallJob(IInstallationJob job) : base(job)
        {
        }

        public override UpdateCollection Updates => Job.Updates;

        public override ProgressSnapshot GetProgress(IUpdate update)
        {
            var progress = Job.GetProgress();
            return GetProgress(update, progress.CurrentUpdateIndex, progress.CurrentUpdatePercentComplete);
        }
    }
}
