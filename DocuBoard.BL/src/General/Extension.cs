using DocuBoard.Contracts.General;
using System.Collections.Generic;

namespace DocuBoard.BL.General
{
    /// <summary>
    /// Class containing extension methods.
    /// </summary>
    public static class Extension
    {
        /// <summary>
        /// Marking the Response as failure
        /// </summary>
        /// <param name="input">The Response object.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <typeparam name="T">Type of response object.</typeparam>
        /// <returns>Returns Response object.</returns>
        public static Response<T> AsFailure<T>(this Response<T> input, string errorMessage)
        {
            // A failed response never carries a message or result. Error holds the only text, so
            // stale success data from earlier calls is cleared.
            input.Status = StatusCode.Failed;
            input.Error = errorMessage;
            input.Message = string.Empty;
            input.Result = null;
            return input;
        }

        /// <summary>
        /// Marking the Response as success
        /// </summary>
        /// <param name="input">The Response object.</param>
        /// <param name="message">The information message.</param>
        /// <param name="result">The result after execution.</param>
        /// <typeparam name="T">Type of response object.</typeparam>
        /// <returns>Returns Response object.</returns>
        public static Response<T> AsSuccess<T>(this Response<T> input, string message, IList<T> result = null)
        {
            input.Status = StatusCode.Success;
            input.Message = message;
            input.Error = string.Empty;
            // The "as" cast keeps only an actual List<T>. Any other IList<T>, such as an array,
            // leaves Result null without an error.
            input.Result = result as List<T>;
            return input;
        }

        /// <summary>
        /// Marking the Response as success
        /// </summary>
        /// <param name="input">The Response object.</param>
        /// <param name="message">The information message.</param>
        /// <typeparam name="T">Type of response object.</typeparam>
        /// <returns>Returns Response object.</returns>
        public static Response<T> AsSuccess<T>(this Response<T> input, string message)
        {
            // A call that passes only a message binds to this overload rather than the one with
            // the optional list, so Result is always null here.
            input.Status = StatusCode.Success;
            input.Error = string.Empty;
            input.Message = message;
            input.Result = null;
            return input;
        }
    }
}
