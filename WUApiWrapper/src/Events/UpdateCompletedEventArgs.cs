/*
 * Generic event data for a finished job: a settable result on top of the job, and, for jobs with
 * progress, helpers that ask the job for one update's progress snapshot or membership. Job must be
 * set before these helpers run, since each reads it directly.
 */
using WUApiLib;
using WUApiWrapper.Data.Pipeline.Jobs;

namespace WUApiWrapper.Events;

public abstract class UpdateCompletedEventArgs<TJob, TIJob, TResult> : UpdateEventArgs<TJob, TIJob>
    where TJob : WUAJob<TIJob>
{
    public TResult Result { get; set; }
}

public abstract class UpdateCompletedWithProgressEventArgs<TJob, TIJob, TResult> :
    UpdateCompletedEventArgs<TJob, TIJob, TResult>
    where TJob : WUAJobWithProgress<TIJob>
{
    public bool TryGetProgress(IUpdate update, out ProgressSnapshot snapshot)
    {
        snapshot = Job.GetProgress(update);
        return snapshot.IsValid;
    }

    public ProgressSnapshot ProgressFor(IUpdate update) => Job.GetProgress(update);

    public bool Contains(IUpdate update) => Job.Contains(update);
}
