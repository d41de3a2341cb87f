/*
 * Progress-changed event data for an installation job, carrying the raw installation progress
 * callback arguments.
 */
using WUApiLib;
using WUApiWrapper.Data.Pipeline.Jobs;

namespace WUApiWrapper.Events;

public class UpdateInstallationProgressChangedArgs : Events.UpdateProgressChangedArgs<WUAInstallJob, IInstallationJob,
    IInstallationProgressChangedCallbackArgs>
{
}
