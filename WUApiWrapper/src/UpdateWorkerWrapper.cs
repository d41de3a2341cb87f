/*
 * Defines the shared shape of the search, download and install wrappers. The base declares the
 * steps each wrapper fills in, and Begin runs Prepare before BeginInternal so the worker is
 * configured before the job starts. The derived base adds a progress delegate, a BeginAsync
 * overload that takes a progress callback, and a progress Invoke.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WUApiWrapper;

public abstract class UpdateWorkerWrapper<TWorker, TJob, TResult, TWorkArgs, TCompletedArgs, TProgressChangedArgs,
    TCompletedEvent, TProgressChangedEvent> : UpdateWorkerWrapper<TWorker, TJob, TResult, TWorkArgs, TCompletedArgs,
    TCompletedEvent>
    where TCompletedEvent : Delegate
    where TProgressChangedEvent : Delegate
{
    public TProgressChangedEvent OnProgressChanged;

    public abstract Task<TResult> BeginAsync(TWorkArgs args,
        Action<TProgressChangedArgs> progressCallback = null,
        CancellationToken cancelToken = default);

    public abstract void Invoke(TJob job, TProgressChangedArgs args);

    protected UpdateWorkerWrapper(TWorker worker) : base(worker)
    {
    }
}

public abstract class UpdateWorkerWrapper<TWorker, TJob, TResult, TWorkArgs, TCompletedArgs, TCompletedEvent> :
    UpdateClassWrapper<TWorker>
    where TCompletedEvent : Delegate
{
    /// <summary>
    /// A public delegate field rather than an event, so any holder of the wrapper can replace or
    /// invoke it; it is raised only from the Invoke methods.
    /// </summary>
    public TCompletedEvent? OnCompleted;

    protected abstract void Prepare(TWorkArgs args);

    protected abstract TJob BeginInternal(TWorkArgs args);

    public abstract Task<TResult> BeginAsync(TWorkArgs args, CancellationToken cancelToken = default);

    protected abstract TResult End(TJob job);

    public abstract void Invoke(TJob job, TCompletedArgs args);

    protected virtual object? State => null;

    protected UpdateWorkerWrapper(TWorker worker) : base(worker)
    {
    }

    public TJob Begin(TWorkArgs args)
    {
        Prepare(args);
        return BeginInternal(args);
    }
}
