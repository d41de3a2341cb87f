using System;
using WUApiLib;

namespace WUApiWrapper.Data.Pipeline.Results
{
    /// <summary>
    /// Outcome of an agent call: the agent's result code, HRESULT and a message, with the raw result.
    /// </summary>
    public class WUAResult<TResult>
    {
        public WUAResult() { }

        /// <summary>
        /// An exception given as the result marks the call as failed with the exception's HRESULT.
        /// </summary>
        public WUAResult(TResult result)
        {
            Result = result;
            if (result is Exception exception)
            {
                ResultCode = OperationResultCode.orcFailed;
                HResult = exception.HResult;
                Message = exception.Message;
            }
        }

        public TResult Result { get; set; }

        public OperationResultCode ResultCode { get; set; }

        public int HResult { get; set; }

        public string Message { get; set; }
    }
}
