using System;

namespace Zenvirix.MVVM.Util.Interfaces.Result
{
    /// <summary>
    /// This is a mutable result. A result created with new has Status Success, because Success is
    /// the enum's zero value.
    /// </summary>
    public class MvvmResult : IResult
    {
        #region Properties



        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Gets the solution text.
        /// </summary>
        public string Solution { get; set; }

        /// <summary>
        /// Gets the message code.
        /// </summary>
        /// <value>The message code.</value>
        public int MessageCode { get; set; }




        /// <summary>
        /// Gets the status of the result.
        /// </summary>
        public ResultStatus Status { get; set; }

        /// <summary>
        /// Gets the exception if an exception is thrown during the execution of the process
        /// </summary>
        /// <value>The error.</value>
        public Exception Error { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns a successful service result
        /// </summary>
        /// <returns>MvvmResult.</returns>
        public static MvvmResult AsSuccess() => new MvvmResult { Status = ResultStatus.Success };

        /// <summary>
        /// Set an error state
        /// </summary>
        /// <returns>MvvmResult.</returns>
        public static MvvmResult AsError(string message) => new MvvmResult { Status = ResultStatus.Error, Message = message };

        /// <summary>
        /// Set an warning state
        /// </summary>
        /// <returns>MvvmResult.</returns>
        public static MvvmResult AsWarning(string message) => new MvvmResult { Status = ResultStatus.Warning, Message = message };

        /// <summary>
        /// The message is copied from the exception, so Message and Error.Message agree at
        /// creation.
        /// </summary>
        public static MvvmResult FromException(Exception exception)
        {
            if (exception == null)
            {
                // A null exception is rejected rather than producing an error result with no
                // cause.
                throw new ArgumentNullException(nameof(exception));
            }

            return new MvvmResult { Status = ResultStatus.Error, Error = exception, Message = exception.Message };
        }

        #endregion Methods
    }

    /// <summary>
    /// Defines the progress of the process and other general information.
    /// </summary>
    /// <typeparam name="T">defines the data element</typeparam>
    public class MvvmResult<T> : MvvmResult
    {
        #region Properties

        /// <summary>
        /// Get the data result.
        /// </summary>
        public T Data { get; protected set; }

        /// <summary>
        /// Get the record list result.
        /// </summary>
        public System.Collections.Generic.IList<T> DataList { get; protected set; }




        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns a successful service result with data
        /// </summary>
        /// <returns>MvvmResult.</returns>
        public static MvvmResult<T> AsSuccess(T data) => new MvvmResult<T> { Data = data, Status = ResultStatus.Success };

        /// <summary>
        /// Returns a successful service result with a list of record data
        /// </summary>
        /// <returns>MvvmResult.</returns>
        public static MvvmResult<T> AsSuccess(System.Collections.Generic.IList<T> data, int totalRecords, int pageNumber, int pageSize) => new MvvmResult<T> { DataList = data, Status = ResultStatus.Success };

        /// <summary>
        /// Set an error state with a returned message.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static MvvmResult<T> AsError(string message) => new MvvmResult<T> { Status = ResultStatus.Error, Message = message };

        /// <summary>
        /// Set an error state with data and a returned message.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="message"></param>
        public static MvvmResult<T> AsError(T data, string message) => new MvvmResult<T> { Status = ResultStatus.Error, Data = data, Message = message };

        /// <summary>
        /// This declares its own factory with the base signature so that callers get the typed
        /// result back.
        /// </summary>
        public static MvvmResult<T> FromException(Exception exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException(nameof(exception));
            }

            return new MvvmResult<T> { Status = ResultStatus.Error, Message = exception.Message, Error = exception };
        }

        /// <summary>
        /// Only Message and Status are carried over. Error, Solution, MessageCode and Data are left
        /// at their defaults in the new result.
        /// </summary>
        public static MvvmResult<T> FromResult(MvvmResult mvvmResult)
        {
            if (mvvmResult == null)
            {
                throw new ArgumentNullException(nameof(mvvmResult));
            }

            // This builds a new instance, so later changes to either result do not affect the
            // other.
            return new MvvmResult<T>
            {
                Message = mvvmResult.Message,
                Status = mvvmResult.Status
            };
        }

        /// <summary>
        /// A warning can still carry data, unlike the untyped AsWarning.
        /// </summary>
        public static MvvmResult<T> AsWarning(T data, string message) => new MvvmResult<T> { Message = message, Data = data, Status = ResultStatus.Warning };

        #endregion Methods
    }
}
