using System;

namespace Zenvirix.MVVM.Util.Interfaces.Result
{
    /// <summary>
    /// Defines the returning structure of a service.
    /// </summary>
    public interface IResult
    {
        /// <summary>
        /// Gets the message.
        /// </summary>
        string Message { get; }

        /// <summary>
        /// Gets the solution text.
        /// </summary>
        string Solution { get; }

        /// <summary>
        /// Gets the message code.
        /// </summary>
        /// <value>The message code.</value>
        int MessageCode { get; }

        /// <summary>
        /// Gets the status of the result.
        /// </summary>
        ResultStatus Status { get; }

        /// <summary>
        /// Gets the exception if an exception is thrown during the execution of the process
        /// </summary>
        /// <value>The error.</value>
        Exception Error { get; }
    }

    /// <summary>
    /// Success is 0, so a default or uninitialised status reads as success.
    /// </summary>
    public enum ResultStatus
    {
        Success = 0,
        Warning = 1,
        Error = 2
    }
}
