/*
 * Base event data for the job events: a settable wrapped job, and a variant whose helpers read an
 * update's progress snapshot from that job, with TryGetProgress returning the snapshot's IsValid
 * flag.
 */
using System;
using WUApiLib;
using WUApiWrapper.Data.Pipeline.Jobs;

namespace WUApiWrapper.Events;

public abstract class UpdateEventArgs<TJob, TIJob> : EventArgs
    where TJob : WUAJob<TIJob>
{
    public TJob Job { get; set; }
}

public abstract class UpdateEventArgsWithProgress<TJob, TIJob> : UpdateEventArgs<TJob, TIJob>
    where TJob : WUAJobWithProgress<TIJob>
{
    public bool TryGetProgress(IUpdate update, out ProgressSnapshot snapshot)
    {
        snapshot = Job.GetProgress(update);
        return snapshot.IsValid;
    }

    public ProgressSnapshot ProgressFor(IUpdate update) => Job.GetProgress(update);
}
