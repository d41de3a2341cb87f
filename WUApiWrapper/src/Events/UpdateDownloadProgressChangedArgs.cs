/*
 * Progress-changed event data for a download job, carrying the raw download progress callback
 * arguments.
 */
using WUApiLib;
using WUApiWrapper.Data.Pipeline.Jobs;

namespace WUApiWrapper.Events;

public class
    UpdateDownloadProgressChangedArgs : UpdateProgressChangedArgs<WUADownloadJob, IDownloadJob,
        IDownloadProgressChangedCallbackArgs>
{
}
