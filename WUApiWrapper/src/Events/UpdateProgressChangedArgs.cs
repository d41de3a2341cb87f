/*
 * Base for progress-changed event data: holds the raw callback arguments next to the job, reads an
 * update's progress snapshot from the job, and TryGetProgress reports whether that snapshot is
 * valid.
 */
using WUApiLib;
using WUApiWrapper.Data.Pipeline.Jobs;

namespace WUApiWrapper.Events;

public abstract class UpdateProgressChangedArgs<TJob, TIJob, TArgs> : UpdateEventArgs<TJob, TIJob>
    where TJob : WUAJobWithProgress<TIJob>
{
    public TArgs Args { get; set; }
    public bool TryGetProgress(IUpdate update, out ProgressSnapshot snapshot)
    {
        snapshot = Job.GetProgress(update);
        return snapshot.IsValid;
    }

    public ProgressSnapshot ProgressFor(IUpdate update) => Job.GetProgress(update);
}
