/*
 * Base holder for a Windows Update COM object, set once at construction.
 */
namespace WUApiWrapper;

public class UpdateClassWrapper<TWorker>
{
    public TWorker Worker { get; }
    
    public UpdateClassWrapper(TWorker worker)
    {
        Worker = worker;
    }
}
