using System;
using Bradefen.Interfaces.BL;

namespace Bradefen.Host.Messages
{
    /// <summary>
    /// How the web service processed a call: its status, its message and, for a failed call, the
    /// server's exception.
    /// </summary>
    public class ProcessingStatus
    {
        public StatusCode Status { get; set; }

        public string Message { get; set; }

        public Exception ServerException { get; set; }
    }

    public static class ProcessingStatusExtensions
    {
        /// <summary>
        /// OK is a successful result state, every other status an error.
        /// </summary>
        public static ResultStatus ToProcessingState(this ProcessingStatus processingStatus)
        {
            return processingStatus?.Status == StatusCode.OK ? ResultStatus.Successful : ResultStatus.Error;
        }
    }
}
