/*
 * Completion event data for an installation job, adding the raw installation-completed callback
 * arguments to the wrapped job and result.
 */
using WUApiLib;
using WUApiWrapper.Data.Pipeline.Jobs;
using WUApiWrapper.Data.Pipeline.Results;

namespace WUApiWrapper.Events;

public class InstallationCompletedArgs : UpdateCompletedWithProgressEventArgs<WUAInstallJob, IInstallationJob,
    WUAInstallResult>
{
    public IInstallationCompletedCallbackArgs Args { get; set; }
}
