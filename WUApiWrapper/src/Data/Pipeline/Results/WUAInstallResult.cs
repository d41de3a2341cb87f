using WUApiLib;

namespace WUApiWrapper.Data.Pipeline.Results
{
    public class WUAInstallResult : WUAResult<IInstallationResult>
    {
        public WUAInstallResult() { }

        public WUAInstallResult(IInstallationResult result) : base(result) { }

        /// <summary>
        /// Whether the agent needs a restart to finish the installation.
        /// </summary>
        public bool RebootRequired { get; set; }

        public static WUAInstallResult FromResult(IInstallationResult result) => new(result)
        {
            ResultCode = result.ResultCode,
            HResult = result.HResult,
            RebootRequired = result.RebootRequired
        };
    }
}
