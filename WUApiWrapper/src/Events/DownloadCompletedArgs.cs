/*
 * Completion event data for a download job: the wrapped job and result from the base types, plus
 * the raw callback arguments.
 */
using WUApiLib;
using WUApiWrapper.Data.Pipeline.Jobs;
using WUApiWrapper.Data.Pipeline.Results;

namespace WUApiWrapper.Events;

public class DownloadCompletedArgs : UpdateCompletedWithProgressEventArgs<WUADownloadJob, IDownloadJob, WUADownloadResult>
{
    public IDownloadCompletedCallbackArgs Args { get; set; }
}
