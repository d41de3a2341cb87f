/*
 * Wraps the outcome of committing installed updates. The COMException constructor hands the
 * exception to the base class, then derives CommitResultCode and Message from its HRESULT through
 * two switch maps. The static Success, None and Unsupported properties instead build preset
 * results through the parameterless constructor and object initializers.
 */
using System.Runtime.InteropServices;
using WUApiLib;

namespace WUApiWrapper.Data.Pipeline.Results
{
    public class CommitResult : WUAResult<object>
    {
        /// <summary>
        /// Used by the static presets; CommitResultCode keeps its default enum value unless an
        /// initializer sets it.
        /// </summary>
        public CommitResult() { }

        public CommitResult(COMException result) : base(result)
        {
            // For example, ErrorCode 0x80240008 gives UpdateNotFound and 0 gives Success; any
            // HRESULT not listed gives Unknown.
            CommitResultCode = GetErrorEnum(result.ErrorCode);
            // This assignment replaces whatever Message the base constructor set. For 0x80240001,
            // 0 and unlisted codes GetErrorString yields null, so Message ends up null.
            Message = GetErrorString(result.ErrorCode);
        }

        public CommitResultCode CommitResultCode { get; set; }

        private CommitResultCode GetErrorEnum(int errorCode) =>
            errorCode switch
            {
                unchecked((int)0x80240001) => CommitResultCode.GenericError,
                unchecked((int)0x80240002) => CommitResultCode.InvalidArguments,
                unchecked((int)0x80240003) => CommitResultCode.ServiceNotRunning,
                unchecked((int)0x80240004) => CommitResultCode.ServiceCannotAcceptControl,
                unchecked((int)0x80240005) => CommitResultCode.ServiceSpecificError,
                unchecked((int)0x80240006) => CommitResultCode.ServiceTimedOut,
                unchecked((int)0x80240007) => CommitResultCode.InsufficientPrivileges,
                unchecked((int)0x80240008) => CommitResultCode.UpdateNotFound,
                unchecked((int)0x80240009) => CommitResultCode.Unknown,
                unchecked((int)0x8024000A) => CommitResultCode.RebootRequired,
                0 => CommitResultCode.Success,
                _ => CommitResultCode.Unknown
            };

        private string GetErrorString(int errorCode) =>
            errorCode switch
            {
                unchecked((int)0x80240002) => "Invalid arguments passed to the method.",
                unchecked((int)0x80240003) => "Windows Update service is not running.",
                unchecked((int)0x80240004) => "Windows Update service cannot be controlled by the process.",
                unchecked((int)0x80240005) => "Windows Update service returned a service-specific error.",
                unchecked((int)0x80240006) => "Windows Update service timed out while waiting for the operation to complete.",
                unchecked((int)0x80240007) => "The operation was not completed due to insufficient privileges.",
                unchecked((int)0x80240008) => "The specified update could not be found.",
                unchecked((int)0x80240009) => "An unknown error occurred while processing the operation.",
                unchecked((int)0x8024000A) => "A system reboot is required to complete the operation.",
                _ => null
            };

        /// <summary>
        /// Each read of these static properties builds a new instance, so a caller that changes the
        /// returned object does not affect later reads.
        /// </summary>
        public static CommitResult Success => new()
        {
            ResultCode = OperationResultCode.orcSucceeded,
            Message = "Committed successfully!"
        };

        public static CommitResult None => new()
        {
            ResultCode = OperationResultCode.orcNotStarted,
            Message = "Update did not need to be committed."
        };

        /// <summary>
        /// This preset reports orcSucceededWithErrors rather than a failure code, and it sets
        /// CommitResultCode to Unknown explicitly.
        /// </summary>
        public static CommitResult Unsupported => new()
        {
            ResultCode = OperationResultCode.orcSucceededWithErrors,
            Message = "Committing is not supported on this OS.",
            CommitResultCode = CommitResultCode.Unknown
        };
    }
}
