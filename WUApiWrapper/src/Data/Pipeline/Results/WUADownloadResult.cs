using WUApiLib;

namespace WUApiWrapper.Data.Pipeline.Results
{
    public class WUADownloadResult : WUAResult<IDownloadResult>
    {
        public WUADownloadResult() { }

        public WUADownloadResult(IDownloadResult result) : base(result) { }

        public static WUADownloadResult FromResult(IDownloadResult result) => new(result)
        {
            ResultCode = result.ResultCode,
            HResult = result.HResult
        };
    }
}
