using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline;

namespace Bradefen.Host.Messages
{
    /// <summary>
    /// The answer of every web service call: its status and the service's message text and code.
    /// </summary>
    public class Response
    {
        public StatusCode Status { get; set; }

        public string Message { get; set; }

        public int MessageCode { get; set; }

        public object ErrorObject { get; set; }

        public string CorrelationId { get; set; }

        [JsonIgnore]
        public string StatusMessage => Message;

        [JsonIgnore]
        public string ErrorMessage => Message;

        [JsonIgnore]
        public int ErrorId => MessageCode;

        public bool HasError() => !Success;

        /// <summary>
        /// The failed call's message and code in the form the callers read them; null when the call went through.
        /// </summary>
        [JsonIgnore]
        public ResponseErrorException ErrorException => Success ? null : new ResponseErrorException { ErrorCode = MessageCode, ErrorMessage = Message, ErrorDetails = ErrorObject?.ToString() };

        [JsonIgnore]
        public int ErrorCode => MessageCode;

        [JsonIgnore]
        public int ExceptionCode => MessageCode;

        [JsonIgnore]
        public string ExceptionInfo => Success ? null : Message;

        [JsonIgnore]
        public bool Success => Status == StatusCode.OK;

        [JsonIgnore]
        public bool Succeeded => Success;

        [JsonIgnore]
        public bool IsSuccess => Success;

        [JsonIgnore]
        public bool IsSuccessful => Success;

        /// <summary>
        /// The answer a caller gives for a call that did not go through: Failed (and Cancelled) as an
        /// error carrying the command's message.
        /// </summary>
        public static Response ShowResponse(CommandResult commandResult) =>
            new Response { Status = StatusCode.Error, Message = commandResult?.ResultMessage };

        [JsonIgnore]
        public bool HasErrors => !Success;

        [JsonIgnore]
        public bool IsCallSuccess => Success;

        [JsonIgnore]
        public List<string> Errors => HasErrors ? new List<string> { Message } : new List<string>();

        public bool getSuccess() => Success;

        public string getExceptionInfo() => Success ? null : Message;

        public bool HasFailed() => !Success;

        /// <summary>
        /// The failed call's message and code; null when the call went through.
        /// </summary>
        [JsonIgnore]
        public ResponseError Error => Success ? null : new ResponseError { Code = MessageCode, Message = Message };

        [JsonIgnore]
        public string ResultMessage => Message;

        /// <summary>
        /// The call's status with the server's message, and the exception it stands for when the call failed.
        /// </summary>
        [JsonIgnore]
        public ProcessingStatus ProcessingStatus => new ProcessingStatus
        {
            Status = Status,
            Message = Message,
            ServerException = Success ? null : new System.Exception(Message)
        };

        [JsonIgnore]
        public Bradefen.Host.Enums.ResultType ResultType => Success ? Bradefen.Host.Enums.ResultType.Success : Bradefen.Host.Enums.ResultType.Failure;
        [JsonIgnore]
        public bool RequestWasProcessed => Success;

        /// <summary>
        /// The failed call's message; null when the call went through.
        /// </summary>
        [JsonIgnore]
        public string FaultMessage => Success ? null : Message;

        /// <summary>
        /// The reply as its caller reads it: an OK reply that carries the error message code is a failure,
        /// and a failure without a message gets its error object's text or its status as message.
        /// </summary>
        public Response AnalyseSuccessResult()
        {
            if (Success && MessageCode == global::Bradefen.Interfaces.BL.DefaultMessageCodes.ErrorMessage)
            {
                Status = StatusCode.Error;
            }

            if (!Success && string.IsNullOrEmpty(Message))
            {
                Message = ErrorObject?.ToString() ?? Status.ToString();
            }

            return this;
        }

        /// <summary>
        /// The reply's message and message code, whatever its status.
        /// </summary>
        [JsonIgnore]
        public ResponseError ReturnCode => new ResponseError { Code = MessageCode, Message = Message };

        /// <summary>
        /// The reply's outcome as a command result: state, message, code, and description (kept as error object).
        /// </summary>
        [JsonIgnore]
        public CommandResult CommandResult
        {
            get => new CommandResult { ResultState = Success ? ResultState.Succeeded : ResultState.Failed, ResultMessage = Message, ResultCode = MessageCode.ToString(), ResultDescription = ErrorObject?.ToString() };
            set
            {
                Status = value.ResultState == ResultState.Succeeded ? StatusCode.OK : StatusCode.Error;
                Message = value.ResultMessage;
                MessageCode = int.TryParse(value.ResultCode, out var code) ? code : 0;
                ErrorObject = value.ResultDescription;
            }
        }

        /// <summary>
        /// The items a reply built on the client carries (see Response&lt;T&gt;.ShowResponse(Response)).
        /// </summary>
        [JsonIgnore]
        public object Result { get; set; }
    }

    /// <summary>
    /// An answer that carries the call's result items.
    /// </summary>
    public class Response<T> : Response
    {
        public new List<T> Result { get; set; } = new List<T>();

        [JsonIgnore]
        public List<T> ResponseObject => Result;

        [JsonIgnore]
        public int Count => Result?.Count ?? 0;

        /// <summary>
        /// The single item of a call on one item (the first result item).
        /// </summary>
        [JsonIgnore]
        public T Entity => Result == null ? default(T) : Result.FirstOrDefault();

        [JsonIgnore]
        public List<T> List => Result;

        [JsonIgnore]
        public List<T> Elements => Result;

        [JsonIgnore]
        public List<T> DataSet => Result;

        [JsonIgnore]
        public List<T> Data => Result;

        [JsonIgnore]
        public List<T> ListData => Result;

        [JsonIgnore]
        public T ResultResponse => Entity;

        public List<T> GetList() => Result;

        [JsonIgnore]
        public List<T> ResponseData => Result;

        [JsonIgnore]
        public List<T> Value => Result;

        public List<T> getResult() => Result;

        public List<T> ToList() => Result;

        public T AsEntity() => Entity;

        public T GetGenericResult() => Entity;

        [JsonIgnore]
        public List<T> ResultObject => Result;

        public static new Response<T> ShowResponse(CommandResult commandResult) =>
            new Response<T> { Status = StatusCode.Error, Message = commandResult?.ResultMessage };

        public static Response<T> AsSuccess(IEnumerable<T> result)
        {
            return new Response<T> { Status = StatusCode.OK, Result = new List<T>(result ?? new List<T>()) };
        }

        public new Response<T> AnalyseSuccessResult()
        {
            base.AnalyseSuccessResult();
            return this;
        }

        /// <summary>
        /// The reply's data: its result items as Values.
        /// </summary>
        [JsonIgnore]
        public Response<T> ReturnData => this;

        [JsonIgnore]
        public List<T> Values => Result;

        /// <summary>
        /// The reply built on the client as a reply with items: its status, message and code, and its
        /// result items of type T.
        /// </summary>
        public static Response<T> ShowResponse(Response response) =>
            new Response<T> { Status = response.Status, Message = response.Message, MessageCode = response.MessageCode, ErrorObject = response.ErrorObject, Result = new List<T>(response.Result as IEnumerable<T> ?? new List<T>()) };
    }
}
